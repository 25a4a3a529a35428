using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata;
using SqlKata.Execution;
using System.Data.Common;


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
    }
}
