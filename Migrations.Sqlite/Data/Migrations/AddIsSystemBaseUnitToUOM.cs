/*
 * Adds a required IsSystemBaseUnit flag to the UOMs table of the SQLite database, and Down removes
 * it again.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250513144139_AddIsSystemBaseUnitToUOM")]
    public partial class AddIsSystemBaseUnitToUOM : Migration
    {
        /// <summary>
        /// Explicit empty constructor; EF Core discovers migrations by the attributes above and
        /// creates them through a parameterless constructor.
        /// </summary>
        public AddIsSystemBaseUnitToUOM()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite has no boolean type, so the flag is stored as INTEGER; the column allows no
            // null, so every existing UOM row gets false (0).
            migrationBuilder.AddColumn<bool>(
                name: "IsSystemBaseUnit",
                table: "UOMs",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored flag, so reapplying Up starts all units at
            // false again.
            migrationBuilder.DropColumn(
                name: "IsSystemBaseUnit",
                table: "UOMs");
        }
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
