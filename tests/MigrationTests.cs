using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.Sqlite.Data;
using Migrations.SqlServer.Data;

namespace Shared.Tests;

public class MigrationTests
{
    [Fact]
    public void Sqlite_set_updates_new_file_and_backfills_active_graders()
    {
        var path = Path.Combine(Path.GetTempPath(), $"migrations-{Guid.NewGuid():N}.db");
        try
        {
            using (var context = new SqliteAppDbContextFactory().CreateDbContext([$"Data Source={path}"]))
            {
                context.GetService<IMigrator>().Migrate("20250624152228_AddCustomerShippingAddress");
                context.Database.ExecuteSql(
                    $"INSERT INTO EggGraders (Id, IsActive) VALUES ({Guid.NewGuid()}, 1), ({Guid.NewGuid()}, 1), ({Guid.NewGuid()}, 0)");

                context.Database.Migrate();

                Assert.Empty(context.Database.GetPendingMigrations());
                // Fails on any table or column the set should have made.
                context.Database.ExecuteSqlRaw(
                    "SELECT TerminalType FROM TerminalSchedules; SELECT AllowEdit, MovesIncoming, MovesOutgoing, CanBeCanceled FROM DocumentTypeDocumentStatusMappings; " +
                    "SELECT StockTrackingType, HasQualityControl FROM Products; SELECT IsSystemBaseUnit FROM UOMs; SELECT PlannedProductionDate FROM Documents; " +
                    "SELECT Code FROM TerminalStates; SELECT Image FROM Metal; SELECT is_locked FROM PackSpec; SELECT is_locked FROM PackSpecRow; " +
                    "SELECT converter_id FROM converter_component; SELECT ShippingAddress FROM Customers; SELECT Code FROM Drivers;");
                var virtualLocations = context.Database
                    .SqlQueryRaw<int>("SELECT COUNT(*) AS Value FROM LocationDefs WHERE Name = 'Virtual-GRADER' AND upper(Id) IN (SELECT upper(Id) FROM EggGraders WHERE IsActive)")
                    .Single();
                Assert.Equal(2, virtualLocations);
            }
        }
        finally
        {
            SqliteConnection.ClearAllPools();
            File.Delete(path);
        }
    }

    [Fact]
    public void SqlServer_script_creates_handling_unit_product_before_operation_type_code_rename()
    {
        using var context = new SqlServerAppDbContextFactory().CreateDbContext([]);

        var script = context.GetService<IMigrator>().GenerateScript();

        var table = script.IndexOf("CREATE TABLE [HandlingUnitProduct]", StringComparison.Ordinal);
        var rename = script.IndexOf("EXEC sp_rename N'[document_types].[OperationType]', N'operation_type_code'", StringComparison.Ordinal);
        Assert.True(table >= 0 && rename > table, $"table at {table}, rename at {rename}");
    }
}
