using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250401101613_AddMovesIncomingMovesOutgoingCanBeCanceledToDocumentTypeDocumentStatusMapping")]
    public partial class AddMovesIncomingMovesOutgoingCanBeCanceledToDocumentTypeDocumentStatusMapping : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // All three flags are NOT NULL with default false. Every existing mapping therefore
            // starts out neither moving stock in or out nor cancelable until it is set.
            migrationBuilder.AddColumn<bool>(
                name: "MovesIncoming",
                table: "DocumentTypeDocumentStatusMappings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // The outgoing flag follows the same default rule as the incoming one.
            migrationBuilder.AddColumn<bool>(
                name: "MovesOutgoing",
                table: "DocumentTypeDocumentStatusMappings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CanBeCanceled",
                table: "DocumentTypeDocumentStatusMappings",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The three drops discard the stored flags. Running Up again brings every mapping back
            // to false.
            migrationBuilder.DropColumn(
                name: "MovesIncoming",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropColumn(
                name: "MovesOutgoing",
                table: "DocumentTypeDocumentStatusMappings");

            migrationBuilder.DropColumn(
                name: "CanBeCanceled",
                table: "DocumentTypeDocumentStatusMappings");
        }
    }
}
