/*
 * Creates the HandlingUnitProduct table on SQL Server, where each row belongs to one handling unit
 * and one product and can optionally point to status, quality-status, non-conformity and
 * product-property rows. Up builds the table with its primary key and six foreign keys in a single
 * CreateTable call, then adds one index per foreign key column. Down drops the table, which takes
 * those keys and indexes with it. The DbContext and Migration attributes on the class bind it to
 * AppDbContext and give it its place in the migration order.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class HandlingUnitProductTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The table has to exist before the CreateIndex calls below, so this call comes first.
            // Id is an identity column with seed 1 and step 1, so the database assigns 1, 2, 3 and
            // so on. StockStatus gets a default of false, so inserts that leave it out store 0.
            migrationBuilder.CreateTable(
                name: "HandlingUnitProduct",
                columns: table => new
                {
                    Id = table.Column<decimal>(type: "decimal(18,2)", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ProductId = table.Column<int>(type: "int", nullable: false),
                    SerialNumber = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    BatchNumber = table.Column<string>(type: "nvarchar(50)", maxLength: 50, nullable: true),
                    ProductStatusesId = table.Column<string>(type: "nvarchar(30)", nullable: true),
                    QualityStatusesId = table.Column<string>(type: "nvarchar(30)", nullable: true),
                    StockStatus = table.Column<bool>(type: "bit", nullable: false, defaultValue: false),
                    HandlingUnitId = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                    NonConformityId = table.Column<string>(type: "nvarchar(30)", nullable: true),
                    IndividualProductPropertyId = table.Column<int>(type: "int", nullable: true),
                    ExpirationCreationDate = table.Column<int>(type: "int", nullable: true),
                    ExpirationDate = table.Column<int>(type: "int", nullable: true),
                    Disassembly = table.Column<int>(type: "int", nullable: true)
                },
                constraints: table =>
                {
                    // The primary key is on the database-generated Id.
                    table.PrimaryKey("PK_HandlingUnitProduct", x => x.Id);
                    // No onDelete is given here, so MigrationBuilder uses NoAction. SQL Server
                    // then rejects deleting a HandlingUnit row while rows here still point to it.
                    // HandlingUnitId is not nullable, so every row needs a handling unit.
                    table.ForeignKey(
                        name: "FK_HandlingUnitProduct_HandlingUnit_HandlingUnitId",
                        column: x => x.HandlingUnitId,
                        principalTable: "HandlingUnit",
                        principalColumn: "Id");
                    // This column is nullable, so rows with a null NonConformityId skip the check.
                    // Rows that set it must match an existing NonConformitiesAll Id.
                    table.ForeignKey(
                        name: "FK_HandlingUnitProduct_NonConformitiesAll_NonConformityId",
                        column: x => x.NonConformityId,
                        principalTable: "NonConformitiesAll",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_HandlingUnitProduct_ProductProperties_IndividualProductPropertyId",
                        column: x => x.IndividualProductPropertyId,
                        principalTable: "ProductProperties",
                        principalColumn: "Id");
                    // This is the only foreign key with Cascade. Deleting a Products row also
                    // deletes every HandlingUnitProduct row that references it.
                    table.ForeignKey(
                        name: "FK_HandlingUnitProduct_Products_ProductId",
                        column: x => x.ProductId,
                        principalTable: "Products",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_HandlingUnitProduct_ProductStatuses_ProductStatusesId",
                        column: x => x.ProductStatusesId,
                        principalTable: "ProductStatuses",
                        principalColumn: "Id");
                    table.ForeignKey(
                        name: "FK_HandlingUnitProduct_QualityStatuses_QualityStatusesId",
                        column: x => x.QualityStatusesId,
                        principalTable: "QualityStatuses",
                        principalColumn: "Id");
                });

            // SQL Server does not index foreign key columns by itself. Each of these six
            // non-unique indexes speeds up joins on its column and the key checks made when a
            // referenced row is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProduct_HandlingUnitId",
                table: "HandlingUnitProduct",
                column: "HandlingUnitId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProduct_IndividualProductPropertyId",
                table: "HandlingUnitProduct",
                column: "IndividualProductPropertyId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProduct_NonConformityId",
                table: "HandlingUnitProduct",
                column: "NonConformityId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProduct_ProductId",
                table: "HandlingUnitProduct",
                column: "ProductId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProduct_ProductStatusesId",
                table: "HandlingUnitProduct",
                column: "ProductStatusesId");

            migrationBuilder.CreateIndex(
                name: "IX_HandlingUnitProduct_QualityStatusesId",
                table: "HandlingUnitProduct",
                column: "QualityStatusesId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only this table is dropped, together with its own keys and indexes. The referenced
            // tables and their data stay as they are.
            migrationBuilder.DropTable(
                name: "HandlingUnitProduct");
        }
    }
}
