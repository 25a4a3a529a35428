/*
 * Adds a required integer TerminalType column to the TerminalSchedules table of the database
 * behind AppDbContext, giving every existing schedule row the value 0.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250404145826_AddTerminalType")]
    public partial class AddTerminalType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 is needed because SQLite only lets ALTER TABLE add a NOT NULL
            // column when it has a non-null default, and existing rows take that value.
            migrationBuilder.AddColumn<int>(
                name: "TerminalType",
                table: "TerminalSchedules",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }
    }
}
