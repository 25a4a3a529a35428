using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(AppDbContext))]
    [Migration("20251006154149_BackfillEggGraderVirtualLocations")]
    public partial class BackfillEggGraderVirtualLocations : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // One virtual LocationDef per active grader, sharing the grader's Id.
            migrationBuilder.Sql(
                "INSERT INTO [LocationDefs] ([Id], [CompanyId], [Name], [Kind], [Details], [IsActive], [CreatedAt], [IsDeleted]) " +
                "SELECT [Id], '00000000-0000-0000-0000-000000000000', N'Virtual-GRADER', N'Hall', " +
                "N'Virtual location for grader ' + CONVERT(nvarchar(36), [Id]), 1, SYSDATETIMEOFFSET(), 0 " +
                "FROM [EggGraders] WHERE [IsActive] = 1;");
        }

        /// <summary>
        /// Rolling back leaves the inserted virtual locations in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
