/*
 * Renames the OperationType column of the document_types table to operation_type_code, keeping its
 * data, and Down reverses the rename; the attributes bind the migration to AppDbContext and give
 * its ordering id.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250616171500_RenameOperationTypeToOperationTypeCodeInDocumentType")]
    public partial class RenameOperationTypeToOperationTypeCodeInDocumentType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Renaming keeps the stored values, where a drop and re-add would lose them.
            migrationBuilder.RenameColumn(
                name: "OperationType",
                table: "document_types",
                newName: "operation_type_code");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Names must mirror Up exactly so rollback restores the original column.
            migrationBuilder.RenameColumn(
                name: "operation_type_code",
                table: "document_types",
                newName: "OperationType");
        }
    }
}
