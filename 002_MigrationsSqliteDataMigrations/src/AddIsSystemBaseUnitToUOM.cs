using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    [DbContext(typeof(AppDbContext))]
    [Migration("20250513144139_AddIsSystemBaseUnitToUOM")]
    public partial class AddIsSystemBaseUnitToUOM : Migration
    {
        /// <summary>
        /// Explicit empty constructor; EF Core discovers migrations by the attributes above and
        /// creates them through a parameterless constructor.
        /// </summary>
        public AddIsSystemBaseUnitToUOM()
        {
        }
    }
}
#pragma warning restore CA1814 // Prefer jagged arrays over multidimensional
