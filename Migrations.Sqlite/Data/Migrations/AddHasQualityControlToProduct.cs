#pragma warning disable CA1861

using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250509045547_AddHasQualityControlToProduct")]
    public partial class AddHasQualityControlToProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no bool type, so the flag is stored as INTEGER 0/1. Existing products get
            // 0 (false).
            migrationBuilder.AddColumn<bool>(
                name: "HasQualityControl",
                table: "Products",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Every stored quality-control flag is lost here.
            migrationBuilder.DropColumn(
                name: "HasQualityControl",
                table: "Products");
        }
    }
}

#pragma warning restore CA1861
