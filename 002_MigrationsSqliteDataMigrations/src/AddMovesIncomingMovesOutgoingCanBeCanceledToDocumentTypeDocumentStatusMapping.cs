using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Migrations.Sqlite.Data;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20250401101613_AddMovesIncomingMovesOutgoingCanBeCanceledToDocumentTypeDocumentStatusMapping")]
    public partial class AddMovesIncomingMovesOutgoingCanBeCanceledToDocumentTypeDocumentStatusMapping : Migration
    {
    }
}
