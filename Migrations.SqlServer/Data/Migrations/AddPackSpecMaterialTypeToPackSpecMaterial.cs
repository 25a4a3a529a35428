using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250612104256_AddPackSpecMaterialTypeToPackSpecMaterial")]
    public partial class AddPackSpecMaterialTypeToPackSpecMaterial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows get 0 here, because a NOT NULL column cannot be added to a filled
            // table without a default. New rows that leave the value out also get 0.
            migrationBuilder.AddColumn<int>(
                name: "PackSpecMaterialType",
                table: "PackSpecMaterial",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every stored material type is lost here. Running Up again sets them all back to 0.
            migrationBuilder.DropColumn(
                name: "PackSpecMaterialType",
                table: "PackSpecMaterial");
        }
    }
}
