#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddPlannedProductionDateToDocument : Migration
    {
    }
}
