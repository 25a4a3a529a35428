/*
 * An Entity Framework Core migration for AppDbContext that removes the PackSpecId and LevelNumber
 * columns from the PackSpecMaterial table in Up and adds them back in Down.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250612104113_RemovePackSpecIdAndLevelNumberFromPackSpecMaterial")]
    public partial class RemovePackSpecIdAndLevelNumberFromPackSpecMaterial : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column deletes its stored values, so a later Down recreates the column
            // but cannot bring them back.
            migrationBuilder.DropColumn(
                name: "PackSpecId",
                table: "PackSpecMaterial");

            migrationBuilder.DropColumn(
                name: "LevelNumber",
                table: "PackSpecMaterial");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The default value of 0 fills the existing rows, which the non-nullable column would
            // otherwise reject.
            migrationBuilder.AddColumn<int>(
                name: "PackSpecId",
                table: "PackSpecMaterial",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Restored the same way as PackSpecId, so every existing row reads 0.
            migrationBuilder.AddColumn<int>(
                name: "LevelNumber",
                table: "PackSpecMaterial",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }
    }
}
