/*
 * Backfills one virtual location per active egg grader. Up reads the active grader ids when it
 * runs, then queues one LocationDefs insert per id as raw SQL; Down leaves those rows in place.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Shared.Data.DbContexts;
using SqlKata;
using System;
using System.Linq;

namespace Migrations.Sqlite.Data.Migrations;

[DbContext(typeof(AppDbContext))]
[Migration("20251006154118_BackfillEggGraderVirtualLocations")]
public class BackfillEggGraderVirtualLocations : Migration
{
    public BackfillEggGraderVirtualLocations()
    {
    }

    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Enumerate active graders and insert a virtual LocationDef for each
        var query = new Query("EggGraders")
            .Where("IsActive", true)
            .Select("Id");
        // The ids are fetched immediately, so only graders active when Up is invoked get a
        // location; with none, nothing is queued.
        var graderIds = DapperQueryFactory.FromQuery(query).Get<Guid>().ToList();

        // Each location reuses its grader's id as its own Id, linking the two rows by key.
        foreach (var id in graderIds)
        {
            // insert into LocationDefs
            var insert = new Query("LocationDefs").AsInsert(new
            {
                Id = id,
                TenantId = (Guid?)null,
                CompanyId = Guid.Empty,
                Name = "Virtual-GRADER",
                Site = (string?)null,
                Kind = "Hall",
                Details = "Virtual location for grader " + id,
                IsActive = true,
                CreatedAt = System.DateTimeOffset.UtcNow,
                UpdatedAt = (System.DateTimeOffset?)null,
                CreatedBy = (string?)null,
                UpdatedBy = (string?)null,
                IsDeleted = false,
                DeletedAt = (System.DateTimeOffset?)null,
                DeletedBy = (string?)null
            });
            // CreatedAt was computed while building the insert, so it records when Up ran, not
            // when the SQL executes.
            migrationBuilder.Sql(DapperQueryFactory.FromQuery(insert).ToString());
        }
    }

    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // no-op
    }
}
