using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class BackfillDocumentStatusChanges : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each document with a status and no recorded change gets one for its current status.
            migrationBuilder.Sql(
                "INSERT INTO [DocumentStatusChanges] ([Id], [DocumentId], [DocumentStatusId], [ChangedAt]) " +
                "SELECT NEWID(), [d].[Id], [d].[DocumentStatusId], [d].[UpdatedAt] FROM [Documents] AS [d] " +
                "WHERE [d].[DocumentStatusId] IS NOT NULL " +
                "AND NOT EXISTS (SELECT 1 FROM [DocumentStatusChanges] AS [c] WHERE [c].[DocumentId] = [d].[Id]);");
        }

        /// <summary>
        /// Rolling back leaves the backfilled changes in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
