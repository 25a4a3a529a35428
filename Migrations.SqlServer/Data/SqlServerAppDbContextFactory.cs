using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data;

/// <summary>
/// Used by <c>dotnet ef</c>. Writing the script needs no server, so the connection string (first
/// argument after <c>--</c>) is only needed to update a database.
/// </summary>
public class SqlServerAppDbContextFactory : IDesignTimeDbContextFactory<AppDbContext>
{
    public AppDbContext CreateDbContext(string[] args)
    {
        var options = new DbContextOptionsBuilder<AppDbContext>()
            .UseSqlServer(args.FirstOrDefault(),
                sqlServer => sqlServer.MigrationsAssembly(typeof(SqlServerAppDbContextFactory).Assembly))
            .Options;
        return new AppDbContext(options);
    }
}
