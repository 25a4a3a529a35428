using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations;

/// <inheritdoc />
[DbContext(typeof(AppDbContext))]
[Migration("20250328065439_InitialMigration")]
public partial class InitialMigration : Migration {
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Only the tables and columns that the later migrations of this set alter or read.
        migrationBuilder.CreateTable(
            name: "Converter",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Converter", x => x.Id);
            });

        // Customers, Drivers, EggGraders, TerminalSchedules and UOMs are created with few columns,
        // and no table here has a foreign key to another.
        migrationBuilder.CreateTable(
            name: "Customers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Customers", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Documents",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Documents", x => x.Id);
            });

        // The misspelled AlowEdit is deliberate. The rename migration dated 20250401101227 looks
        // for exactly this name, and it sorts before the migration that adds MovesIncoming and the
        // other flags to this table.
        migrationBuilder.CreateTable(
            name: "DocumentTypeDocumentStatusMappings",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                AlowEdit = table.Column<bool>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_DocumentTypeDocumentStatusMappings", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "Drivers",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                Code = table.Column<string>(type: "TEXT", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Drivers", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "EggGraders",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                IsActive = table.Column<bool>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_EggGraders", x => x.Id);
            });

        // LocationDefs gets its full column set here. Its timestamps are DateTimeOffset stored as
        // TEXT, so only CreatedAt and IsDeleted are required among the audit columns.
        migrationBuilder.CreateTable(
            name: "LocationDefs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                TenantId = table.Column<Guid?>(type: "TEXT", nullable: true),
                CompanyId = table.Column<Guid>(type: "TEXT", nullable: false),
                Name = table.Column<string>(type: "TEXT", nullable: false),
                Site = table.Column<string>(type: "TEXT", nullable: true),
                Kind = table.Column<string>(type: "TEXT", nullable: false),
                Details = table.Column<string>(type: "TEXT", nullable: true),
                IsActive = table.Column<bool>(type: "INTEGER", nullable: false),
                CreatedAt = table.Column<DateTimeOffset>(type: "TEXT", nullable: false),
                UpdatedAt = table.Column<DateTimeOffset?>(type: "TEXT", nullable: true),
                CreatedBy = table.Column<string>(type: "TEXT", nullable: true),
                UpdatedBy = table.Column<string>(type: "TEXT", nullable: true),
                IsDeleted = table.Column<bool>(type: "INTEGER", nullable: false),
                DeletedAt = table.Column<DateTimeOffset?>(type: "TEXT", nullable: true),
                DeletedBy = table.Column<string>(type: "TEXT", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_LocationDefs", x => x.Id);
            });

        // Metal gets an int autoincrement key. Name is required, which a later unique index on
        // Name depends on.
        migrationBuilder.CreateTable(
            name: "Metal",
            columns: table => new
            {
                Id = table.Column<int>(type: "INTEGER", nullable: false)
                    .Annotation("Sqlite:Autoincrement", true),
                Name = table.Column<string>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Metal", x => x.Id);
            });

        // PackSpec and PackSpecRow gain is_locked in a later migration.
        migrationBuilder.CreateTable(
            name: "PackSpec",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpec", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "PackSpecRow",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_PackSpecRow", x => x.Id);
            });

        // StockTrackingType starts out nullable. A later migration makes it NOT NULL with 0 in
        // place of NULL.
        migrationBuilder.CreateTable(
            name: "Products",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                StockTrackingType = table.Column<int?>(type: "INTEGER", nullable: true)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_Products", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "TerminalSchedules",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalSchedules", x => x.Id);
            });

        // Both Code and Name are required. The rename migration finds its row by Code =
        // "EggTransport".
        migrationBuilder.CreateTable(
            name: "TerminalScreens",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false),
                Code = table.Column<string>(type: "TEXT", nullable: false),
                Name = table.Column<string>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_TerminalScreens", x => x.Id);
            });

        migrationBuilder.CreateTable(
            name: "UOMs",
            columns: table => new
            {
                Id = table.Column<Guid>(type: "TEXT", nullable: false)
            },
            constraints: table =>
            {
                table.PrimaryKey("PK_UOMs", x => x.Id);
            });
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // No table here has a foreign key to another, so the drop order does not matter.
        migrationBuilder.DropTable(
            name: "Converter");

        migrationBuilder.DropTable(
            name: "Customers");

        migrationBuilder.DropTable(
            name: "Documents");

        migrationBuilder.DropTable(
            name: "DocumentTypeDocumentStatusMappings");

        migrationBuilder.DropTable(
            name: "Drivers");

        migrationBuilder.DropTable(
            name: "EggGraders");

        migrationBuilder.DropTable(
            name: "LocationDefs");

        migrationBuilder.DropTable(
            name: "Metal");

        migrationBuilder.DropTable(
            name: "PackSpec");

        migrationBuilder.DropTable(
            name: "PackSpecRow");

        migrationBuilder.DropTable(
            name: "Products");

        migrationBuilder.DropTable(
            name: "TerminalSchedules");

        migrationBuilder.DropTable(
            name: "TerminalScreens");

        migrationBuilder.DropTable(
            name: "UOMs");
    }
}
