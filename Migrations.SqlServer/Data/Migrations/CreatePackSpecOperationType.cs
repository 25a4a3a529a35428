/*
 * Moves the SQL Server schema for the AppDbContext model forward and back. Up adds a non-null
 * Image column to Metal and is_locked flags to PackSpec and PackSpecRow. It also creates the
 * converter_component table, linked to Converter, and indexes Metal.Name uniquely and
 * converter_component by converter. Down undoes the same steps, dropping the new table first. EF
 * Core orders and records the migration by the id in its Migration attribute.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250617105821_CreatePackSpecOperationType")]
public partial class CreatePackSpecOperationType : Migration
{
    public CreatePackSpecOperationType()
    {
    }

    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // The same changes as this migration in the SQLite set, with SQL Server column types.
        migrationBuilder.AddColumn<byte[]>(
            name: "Image",
            table: "Metal",
            type: "varbinary(max)",
            nullable: false,
            defaultValue: new byte[0]);

        // The non-null flag columns default to false, so rows already in PackSpecRow and PackSpec
        // take the new column without a value being supplied.
        migrationBuilder.AddColumn<bool>(
            name: "is_locked",
            table: "PackSpecRow",
            type: "bit",
            nullable: false,
            defaultValue: false);

        migrationBuilder.AddColumn<bool>(
            name: "is_locked",
            table: "PackSpec",
            type: "bit",
            nullable: false,
            defaultValue: false);

        migrationBuilder.CreateTable(
            name: "converter_component",
            columns: table => new
            {
                id = table.Column<int>(type: "int", nullable: false)
                    .Annotation("SqlServer:Identity", "1, 1"),
                quantity = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                used_weight = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                price_per_kg = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                is_dirty = table.Column<bool>(type: "bit", nullable: false),
                is_dispatched = table.Column<bool>(type: "bit", nullable: false),
                no = table.Column<int>(type: "int", nullable: false),
                weight = table.Column<decimal>(type: "decimal(18,2)", nullable: false),
                metal_type_id = table.Column<int>(type: "int", nullable: false),
                metal_form_id = table.Column<int>(type: "int", nullable: false),
                converter_id = table.Column<int>(type: "int", nullable: false)
            },
            constraints: table =>
            {
                // The identity annotation on id, seed 1 and step 1, makes SQL Server number new
                // rows 1, 2, 3 and so on, and that id becomes the primary key.
                table.PrimaryKey("PK_converter_component", x => x.id);
                // Restrict makes deleting a Converter row fail while any converter_component row
                // still points to it, rather than removing those components.
                table.ForeignKey(
                    name: "FK_converter_component_Converter_converter_id",
                    column: x => x.converter_id,
                    principalTable: "Converter",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Restrict);
            });

        // A unique index makes this step fail if Metal already holds two rows with the same Name,
        // and it rejects duplicate names afterwards.
        migrationBuilder.CreateIndex(
            name: "IX_Metal_Name",
            table: "Metal",
            column: "Name",
            unique: true);

        migrationBuilder.CreateIndex(
            name: "IX_converter_component_converter_id",
            table: "converter_component",
            column: "converter_id");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Dropping the table also removes its primary key, foreign key and converter_id index, so
        // only the Metal index needs its own DropIndex.
        migrationBuilder.DropTable(
            name: "converter_component");

        migrationBuilder.DropIndex(
            name: "IX_Metal_Name",
            table: "Metal");

        // Dropping these columns discards their stored data, so running Down loses any images and
        // lock flags saved since Up.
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
