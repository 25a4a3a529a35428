using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250506120000_MakeStockTrackingTypeNonNullableInInProduct")]
    public partial class MakeStockTrackingTypeNonNullableInInProduct : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep it.
        /// </summary>
        public MakeStockTrackingTypeNonNullableInInProduct()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQLite rebuilds the table; rows without a stock tracking type get 0.
            migrationBuilder.AlterColumn<int>(
                name: "StockTrackingType",
                table: "Products",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "INTEGER",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<int>(
                name: "StockTrackingType",
                table: "Products",
                type: "INTEGER",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");
        }

        /// <summary>
        /// SQLite alters a column by rebuilding the table, which it takes from this model, so the
        /// model lists every column Products has at this point.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity("Products", b =>
            {
                b.Property<Guid>("Id")
                    .HasColumnType("TEXT");

                b.Property<int>("StockTrackingType")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable("Products");
            });
        }
    }
}
