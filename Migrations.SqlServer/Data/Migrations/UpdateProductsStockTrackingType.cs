using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class UpdateProductsStockTrackingType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Products without a stock tracking type get 0, before the column is made required.
            migrationBuilder.Sql("UPDATE [Products] SET [StockTrackingType] = 0 WHERE [StockTrackingType] IS NULL;");
        }

        /// <summary>
        /// Rolling back leaves the backfilled values in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
