using Microsoft.EntityFrameworkCore;

namespace Shared.Data.DbContexts;

/// <summary>
/// The context both migration sets are written for; each set's design-time factory picks the
/// provider and the assembly that holds its migrations.
/// </summary>
public class AppDbContext(DbContextOptions<AppDbContext> options) : DbContext(options)
{
}
