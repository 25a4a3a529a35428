using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data;

/// <summary>
/// Used by <c>dotnet ef</c>: the first argument after <c>--</c> is the connection string, local.db
/// in the working folder when none is given.
/// </summary>
public class SqliteAppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlite(args.FirstOrDefault() ?? "Data Source=local.db",
                sqlite => sqlite.MigrationsAssembly(typeof(SqliteAppDbContextFactory).Assembly))
            .Options;
        var context = new AppDbContext(options);
        DapperQueryFactory.UseConnection(context.Database.GetDbConnection());
        return context;
    }
}
