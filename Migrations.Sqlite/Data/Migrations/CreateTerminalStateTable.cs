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
		/// <inheritdoc />
		protected override void Up(MigrationBuilder migrationBuilder)
		{
			// The Guid key is stored as TEXT with no autoincrement, so the application must supply
			// Id. Code is required; Name may be NULL.
			migrationBuilder.CreateTable(
				name: "TerminalStates",
				columns: table => new
				{
					Id = table.Column<Guid>(type: "TEXT", nullable: false),
					Code = table.Column<string>(type: "TEXT", nullable: false),
					Name = table.Column<string>(type: "TEXT", nullable: true),
					CreatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
					UpdatedAt = table.Column<DateTime>(type: "TEXT", nullable: false),
					IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false)
				},
				constraints: table =>
				{
					// Id alone is the key, so nothing here stops two rows from sharing a Code.
					table.PrimaryKey("PK_TerminalStates", x => x.Id);
				});
		}

		/// <inheritdoc />
		protected override void Down(MigrationBuilder migrationBuilder)
		{
			// All terminal states are lost here.
			migrationBuilder.DropTable(
				name: "TerminalStates");
		}
	}
}
