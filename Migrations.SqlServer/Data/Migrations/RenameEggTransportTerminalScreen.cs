using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506153802_RenameEggTransportTerminalScreen")]
    public partial class RenameEggTransportTerminalScreen : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The row is found by Code, and Code keeps "EggTransport"; only the display Name gains
            // a space. Every row with that Code is changed, and none if it is absent.
            migrationBuilder.UpdateData(
                table: "TerminalScreens",
                keyColumns: new[] { "Code" },
                keyColumnTypes: new[] { "nvarchar(max)" },
                keyValues: new object[] { "EggTransport" },
                columns: new[] { "Name" },
                columnTypes: new[] { "nvarchar(max)" },
                values: new object[] { "Egg Transport" });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This restores the old Name and leaves Code untouched.
            migrationBuilder.UpdateData(
                table: "TerminalScreens",
                keyColumns: new[] { "Code" },
                keyColumnTypes: new[] { "nvarchar(max)" },
                keyValues: new object[] { "EggTransport" },
                columns: new[] { "Name" },
                columnTypes: new[] { "nvarchar(max)" },
                values: new object[] { "EggTransport" });
        }
    }
}
