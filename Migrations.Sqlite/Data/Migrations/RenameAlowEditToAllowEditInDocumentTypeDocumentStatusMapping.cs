using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250401101227_RenameAlowEditToAllowEditInDocumentTypeDocumentStatusMapping")]
    /// <inheritdoc />
    public partial class RenameAlowEditToAllowEditInDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // This renames the column in place and keeps its stored values. Its ID sorts before
            // the migration that adds the three flags to this table.
            migrationBuilder.RenameColumn(
                name: "AlowEdit",
                table: "DocumentTypeDocumentStatusMappings",
                newName: "AllowEdit");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down renames the column back and keeps the values.
            migrationBuilder.RenameColumn(
                name: "AllowEdit",
                table: "DocumentTypeDocumentStatusMappings",
                newName: "AlowEdit");
        }
    }
}
