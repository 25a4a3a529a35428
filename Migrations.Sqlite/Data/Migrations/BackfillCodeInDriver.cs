using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;


namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20251107112340_BackfillCodeInDriver")]
    public partial class BackfillCodeInDriver : Migration
    {
        /// <summary>
        /// Parameterless constructor so EF Core tooling can instantiate this migration by
        /// reflection when applying migrations.
        /// </summary>
        public BackfillCodeInDriver()
        {
        }

        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A driver without a code takes its Id, which no other driver has.
            migrationBuilder.Sql("UPDATE \"Drivers\" SET \"Code\" = \"Id\" WHERE \"Code\" IS NULL;");
        }

        /// <summary>
        /// Rolling back leaves the backfilled codes in place.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }
    }
}
