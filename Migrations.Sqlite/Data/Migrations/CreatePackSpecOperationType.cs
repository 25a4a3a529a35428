/*
 * An Entity Framework Core migration for SQLite. Up adds an image column to Metal and a lock flag
 * to PackSpec and PackSpecRow, creates the converter_component table linked to Converter, and adds
 * two indexes. Down undoes these changes, starting with the table that depends on Converter.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250617105758_CreatePackSpecOperationType")]
    public partial class CreatePackSpecOperationType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing Metal rows need a value; they receive an
            // empty byte array rather than null.
            migrationBuilder.AddColumn<byte[]>(
                name: "Image",
                table: "Metal",
                type: "BLOB",
                nullable: false,
                defaultValue: new byte[0]);

            // SQLite has no boolean type, so the flag is stored as INTEGER, and every existing row
            // starts unlocked.
            migrationBuilder.AddColumn<bool>(
                name: "is_locked",
                table: "PackSpecRow",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "is_locked",
                table: "PackSpec",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Decimal columns in this table are declared as TEXT, which is how the SQLite provider
            // stores decimals without losing precision.
            migrationBuilder.CreateTable(
                name: "converter_component",
                columns: table => new
                {
                    id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    quantity = table.Column<decimal>(type: "TEXT", nullable: false),
                    used_weight = table.Column<decimal>(type: "TEXT", nullable: false),
                    price_per_kg = table.Column<decimal>(type: "TEXT", nullable: false),
                    is_dirty = table.Column<bool>(type: "INTEGER", nullable: false),
                    is_dispatched = table.Column<bool>(type: "INTEGER", nullable: false),
                    no = table.Column<int>(type: "INTEGER", nullable: false),
                    weight = table.Column<decimal>(type: "TEXT", nullable: false),
                    metal_type_id = table.Column<int>(type: "INTEGER", nullable: false),
                    metal_form_id = table.Column<int>(type: "INTEGER", nullable: false),
                    converter_id = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_converter_component", x => x.id);
                    // Restrict means deleting a Converter row fails while any converter_component
                    // row still references it.
                    table.ForeignKey(
                        name: "FK_converter_component_Converter_converter_id",
                        column: x => x.converter_id,
                        principalTable: "Converter",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // This unique index fails to build if existing Metal rows already share a Name, so
            // duplicates must be resolved before running Up.
            migrationBuilder.CreateIndex(
                name: "IX_Metal_Name",
                table: "Metal",
                column: "Name",
                unique: true);

            // Indexes the foreign key column so lookups of a converter's components avoid a full
            // table scan.
            migrationBuilder.CreateIndex(
                name: "IX_converter_component_converter_id",
                table: "converter_component",
                column: "converter_id");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its foreign key and converter_id index, so neither
            // needs a separate drop.
            migrationBuilder.DropTable(
                name: "converter_component");

            migrationBuilder.DropIndex(
                name: "IX_Metal_Name",
                table: "Metal");

            // Any image data stored in Metal is lost when this column is dropped.
            migrationBuilder.DropColumn(
                name: "Image",
                table: "Metal");

            migrationBuilder.DropColumn(
                name: "is_locked",
                table: "PackSpecRow");

            migrationBuilder.DropColumn(
                name: "is_locked",
                table: "PackSpec");
        }
    }
}
