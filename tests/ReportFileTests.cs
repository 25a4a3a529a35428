/*
 * Tests LocalReportFileService against its template folder on disk. Templates get ids of the form
 * type/name.frx, and they can be created, duplicated, renamed, listed by type and synced against a
 * given list. Ids or type names that lead out of the folder are refused. The constructor wipes the
 * folder before each test, so each test starts with no templates.
 */
using Microsoft.Extensions.Logging.Abstractions;
using Reporting.Services;
using Shared.Data.Entities;

namespace Shared.Tests;

public class ReportFileTests
{
    private readonly LocalReportFileService _service;

    public ReportFileTests()
    {
        // The service keeps its templates in ReportFiles under the current folder.
        string folder = Path.Combine(Directory.GetCurrentDirectory(), "ReportFiles");
        // xUnit builds a new instance for each test, so removing what earlier tests left keeps
        // every listing limited to the current test's templates.
        if (Directory.Exists(folder))
            Directory.Delete(folder, recursive: true);
        _service = new LocalReportFileService(NullLogger<LocalReportFileService>.Instance);
    }

    [Fact]
    public async Task J17_created_template_is_listed_by_type_duplicated_and_renamed()
    {
        var created = await _service.CreateAsync(new ReportFile { ReportTypeId = "customer", Name = "invoice" });
        var copy = await _service.DuplicateAsync(created.Id, "copy");
        // The duplicate stays under the customer type, and renaming changes its id together with
        // the name, to customer/statement.frx.
        var renamed = await _service.RenameAsync(copy.Id, "statement");

        Assert.Equal("customer/invoice.frx", created.Id);
        Assert.Equal("customer/statement.frx", renamed.Id);
        Assert.Equal(new[] { "invoice", "statement" }, (await _service.GetByTypeIdAsync("customer")).Select(r => r.Name).Order());
        Assert.Empty(await _service.GetByTypeIdAsync("product"));
    }

    [Fact]
    public async Task J17_sync_writes_newer_content_adds_missing_and_deletes_unlisted_templates()
    {
        var invoice = await _service.CreateAsync(new ReportFile { ReportTypeId = "customer", Name = "invoice" });
        await _service.CreateAsync(new ReportFile { ReportTypeId = "customer", Name = "old" });
        // This fixed time is later than the files' own times, so the synced content counts as
        // newer.
        var newer = new DateTime(2030, 1, 2, 3, 4, 5);

        // The list holds invoice and a new product label but not old. After the sync, old is
        // deleted, label is added and invoice is rewritten with the bytes 1 and 2.
        await _service.SyncAllAsync([
            new ReportFile { Id = invoice.Id, Name = "invoice", ReportTypeId = "customer", Content = [1, 2], LastModified = newer },
            new ReportFile { Id = "product/label.frx", Name = "label", ReportTypeId = "product", Content = [3], LastModified = newer }]);
        // Creating a template under a name already taken keeps the stored content.
        await _service.CreateAsync(new ReportFile { ReportTypeId = "customer", Name = "invoice" });

        var all = await _service.GetAllAsync(includeContent: true);
        Assert.Equal(new[] { "customer/invoice.frx", "product/label.frx" }, all.Select(r => r.Id).Order());
        Assert.Equal(new byte[] { 1, 2 }, all.Single(r => r.Id == invoice.Id).Content);
        // Every remaining template takes the LastModified from the synced list.
        Assert.All(all, r => Assert.Equal(newer, r.LastModified));
    }

    [Fact]
    public async Task J17_paths_outside_the_report_folder_are_refused()
    {
        // Both a climb out of the folder inside an id and the type name .. are refused with
        // ArgumentException.
        await Assert.ThrowsAsync<ArgumentException>(() => _service.FindByIdAsync("customer/../../secret.frx"));
        await Assert.ThrowsAsync<ArgumentException>(() => _service.GetByTypeIdAsync(".."));
    }
}
