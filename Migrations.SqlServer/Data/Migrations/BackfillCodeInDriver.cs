using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;


namespace Migrations.SqlServer.Data.Migrations
{
    [DbContext(typeof(Shared.Data.DbContexts.AppDbContext))]
    [Migration("20251107112453_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A driver without a code takes its Id, which no other driver has.
            migrationBuilder.Sql("UPDATE [Drivers] SET [Code] = CONVERT(nvarchar(36), [Id]) WHERE [Code] IS NULL;");
        }

        /// <summary>
        /// Rolling back leaves the backfilled codes in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
