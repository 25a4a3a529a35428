/*
 * Checks both migration sets without a running app. The SQLite set is applied to a temporary file
 * in two steps, so rows inserted midway pass through the later migrations. The SQL Server set is
 * only rendered as a script, and the order of two of its statements is checked.
 */
using System.Globalization;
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
    public void J26_sqlite_set_updates_new_file_and_backfills_active_graders()
    {
        // Each run gets its own file name, and the file is deleted in finally.
        var path = Path.Combine(Path.GetTempPath(), $"migrations-{Guid.NewGuid():N}.db");
        var culture = CultureInfo.CurrentCulture;
        // The migrations run under pt-PT, which uses a comma as the decimal separator, so any step
        // that formats values with the current culture runs under it. The previous culture is
        // restored in finally.
        CultureInfo.CurrentCulture = new CultureInfo("pt-PT");
        try
        {
            using (var context = new SqliteAppDbContextFactory().CreateDbContext([$"Data Source={path}"]))
            {
                // Migrating only up to the named migration leaves the later ones pending, so rows
                // can be put in EggGraders before those migrations run.
                context.GetService<IMigrator>().Migrate("20250624152228_AddCustomerShippingAddress");
                var grader = Guid.NewGuid();
                // ExecuteSql with an interpolated string sends each value as a parameter. Two
                // active graders and one inactive grader are inserted.
                context.Database.ExecuteSql(
                    $"INSERT INTO EggGraders (Id, IsActive) VALUES ({grader}, 1), ({Guid.NewGuid()}, 1), ({Guid.NewGuid()}, 0)");

                context.Database.Migrate();

                Assert.Empty(context.Database.GetPendingMigrations());
                // Fails on any table or column the set should have made.
                context.Database.ExecuteSqlRaw(
                    "SELECT TerminalType FROM TerminalSchedules; SELECT AllowEdit, MovesIncoming, MovesOutgoing, CanBeCanceled FROM DocumentTypeDocumentStatusMappings; " +
                    "SELECT StockTrackingType, HasQualityControl FROM Products; SELECT IsSystemBaseUnit FROM UOMs; SELECT PlannedProductionDate FROM Documents; " +
                    "SELECT Code FROM TerminalStates; SELECT Image FROM Metal; SELECT is_locked FROM PackSpec; SELECT is_locked FROM PackSpecRow; " +
                    "SELECT converter_id FROM converter_component; SELECT ShippingAddress FROM Customers; SELECT Code FROM Drivers;");
                // Counts the virtual locations whose Id matches an active grader. Each of the two
                // active rows inserted above should have produced one.
                var virtualLocations = context.Database
                    .SqlQueryRaw<int>("SELECT COUNT(*) AS Value FROM LocationDefs WHERE Name = 'Virtual-GRADER' AND Id IN (SELECT Id FROM EggGraders WHERE IsActive)")
                    .Single();
                Assert.Equal(2, virtualLocations);
                // The backfilled location shares the grader's Id. Its CreatedAt must fall within
                // the last five minutes, which means it was set when the migration ran.
                var createdAt = context.Database
                    .SqlQuery<DateTimeOffset>($"SELECT CreatedAt AS Value FROM LocationDefs WHERE Id = {grader}")
                    .Single();
                Assert.InRange(createdAt, DateTimeOffset.UtcNow.AddMinutes(-5), DateTimeOffset.UtcNow);
            }
        }
        finally
        {
            CultureInfo.CurrentCulture = culture;
            // Pooled SQLite connections keep the file open, and clearing the pools lets
            // File.Delete remove it.
            SqliteConnection.ClearAllPools();
            File.Delete(path);
        }
    }

    [Fact]
    public void J27_sqlserver_script_creates_handling_unit_product_before_operation_type_code_rename()
    {
        using var context = new SqlServerAppDbContextFactory().CreateDbContext([]);

        // GenerateScript renders the whole migration set as SQL text without applying it.
        var script = context.GetService<IMigrator>().GenerateScript();

        var table = script.IndexOf("CREATE TABLE [HandlingUnitProduct]", StringComparison.Ordinal);
        var rename = script.IndexOf("EXEC sp_rename N'[document_types].[OperationType]', N'operation_type_code'", StringComparison.Ordinal);
        // IndexOf returns -1 when the text is missing, so the check fails if either statement is
        // absent or if the rename comes first. The message reports both positions.
        Assert.True(table >= 0 && rename > table, $"table at {table}, rename at {rename}");
    }
}
