using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506120000_MakeStockTrackingTypeNonNullableInInProduct")]
    public partial class MakeStockTrackingTypeNonNullableInInProduct : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A row that still holds NULL must end up with 0 for the NOT NULL change to succeed. 0
            // also becomes the default for new rows.
            migrationBuilder.AlterColumn<int>(
                name: "StockTrackingType",
                table: "Products",
                type: "int",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This only allows NULL again. Rows that were 0 keep 0, so the earlier NULLs are not
            // restored.
            migrationBuilder.AlterColumn<int>(
                name: "StockTrackingType",
                table: "Products",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
