using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Migrations.SqlServer.Data.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.SqlServer.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20250617105821_CreatePackSpecOperationType")]
public partial class CreatePackSpecOperationType : Migration
{
    /// <summary>
    /// EF Core creates migrations through a public parameterless constructor, so this one must stay
    /// public and take no arguments.
    /// </summary>
    public CreatePackSpecOperationType()
    {
    }
}
