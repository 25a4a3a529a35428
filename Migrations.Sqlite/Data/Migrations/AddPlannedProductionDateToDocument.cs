#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250514000000_AddPlannedProductionDateToDocument")]
    public partial class AddPlannedProductionDateToDocument : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable with no default, so existing documents get NULL. SQLite
            // stores the DateTime as TEXT.
            migrationBuilder.AddColumn<DateTime>(
                name: "PlannedProductionDate",
                table: "Documents",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Any planned dates already stored are lost here.
            migrationBuilder.DropColumn(
                name: "PlannedProductionDate",
                table: "Documents");
        }
    }
}
