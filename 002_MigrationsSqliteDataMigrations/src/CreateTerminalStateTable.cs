#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

namespace Migrations.Sqlite.Data.Migrations
{
	[DbContext(typeof(AppDbContext))]
	[Migration("20250515090844_CreateTerminalStateTable")]
	public partial class CreateTerminalStateTable : Migration
	{
	}
}
