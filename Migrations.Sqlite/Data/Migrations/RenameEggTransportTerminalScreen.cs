using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506153752_RenameEggTransportTerminalScreen")]
    public partial class RenameEggTransportTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row is found by Code, which stays "EggTransport"; only Name gains a space. Each
            // provider set keeps its own history, so this ID need not match the SQL Server one.
            migrationBuilder.UpdateData(
                table: "TerminalScreens",
                keyColumns: new[] { "Code" },
                keyColumnTypes: new[] { "TEXT" },
                keyValues: new object[] { "EggTransport" },
                columns: new[] { "Name" },
                columnTypes: new[] { "TEXT" },
                values: new object[] { "Egg Transport" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This puts back the Name without the space for every row whose Code matches.
            migrationBuilder.UpdateData(
                table: "TerminalScreens",
                keyColumns: new[] { "Code" },
                keyColumnTypes: new[] { "TEXT" },
                keyValues: new object[] { "EggTransport" },
                columns: new[] { "Name" },
                columnTypes: new[] { "TEXT" },
                values: new object[] { "EggTransport" });
        }
    }
}
