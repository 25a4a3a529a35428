using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class MakeStockTrackingTypeNonNullableInInProduct : Migration
    {
        /// <summary>
        /// EF Core creates migrations through a public parameterless constructor, so keep it.
        /// </summary>
        public MakeStockTrackingTypeNonNullableInInProduct()
        {
        }
    }
}
