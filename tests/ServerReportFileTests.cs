/*
 * Drives a report template through its whole lifecycle with the client's report-file service
 * against the fixture's server, then checks the returned ids, the contents and the change events.
 * The event handler is registered before any call, so it sees every change. The test waits for all
 * five events before it asserts anything.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>Report templates on the server through the composed client and the stand-in (J18).</summary>
[Collection("Server")]
public class ServerReportFileTests
{
    private readonly ServerFixture _server;

    public ServerReportFileTests(ServerFixture server)
    {
        _server = server;
        server.Use();
    }

    [Fact]
    public async Task J18_template_is_added_found_listed_duplicated_renamed_updated_and_deleted_with_events()
    {
        var events = new List<string>();
        // RunContinuationsAsynchronously keeps the awaiting test from resuming inline inside the
        // handler while it still holds the lock.
        var allRaised = new TaskCompletionSource(TaskCreationOptions.RunContinuationsAsynchronously);
        _server.Services.GetRequiredService<IEntityEventStore>().RegisterHandler<EntityChangedEvent<ReportFile>>(e =>
        {
            // The handler can run on a thread other than the test's, so the list is guarded.
            lock (events)
            {
                events.Add($"{e.EntityEventType} {e.Entity.Name}");
                // Five events are expected: two creates, a rename, a content update and a delete.
                // TrySetResult also tolerates any later call.
                if (events.Count == 5)
                    allRaised.TrySetResult();
            }
        });
        var reports = _server.Services.GetRequiredService<ApiReportFileService>();

        var added = (await reports.AddAsync(new ReportFile { ReportTypeId = "customer", Name = "J18", Content = [1, 2, 3] }))!;
        var withoutContent = await reports.FindByIdAsync(added.Id, includeContent: false);
        var withContent = await reports.FindByIdAsync(added.Id, includeContent: true);
        var all = (await reports.GetAllAsync(includeContent: false))!;
        var ofType = (await reports.GetByTypeIdAsync("customer", includeContent: false))!;
        var copy = (await reports.DuplicateAsync(added.Id, "J18 copy"))!;
        var renamed = (await reports.RenameAsync(copy.Id, "J18 renamed"))!;
        renamed.Content = [9];
        await reports.UpdateAsync(renamed);
        var updated = await reports.FindByIdAsync(renamed.Id, includeContent: true);
        Assert.True(await reports.DeleteAsync(added));
        // WaitAsync throws a TimeoutException if fewer than five events arrive within 10 seconds.
        await allRaised.Task.WaitAsync(TimeSpan.FromSeconds(10));

        // The id is built from the type id and the name: "customer" + "/" + "J18" + ".frx".
        Assert.Equal("customer/J18.frx", added.Id);
        Assert.Null(withoutContent!.Content);
        Assert.Equal(new byte[] { 1, 2, 3 }, withContent!.Content);
        Assert.Contains(added.Id, all.Select(r => r.Id));
        Assert.Contains(all, r => r.ReportTypeId == "document");
        Assert.All(all, r => Assert.Null(r.Content));
        // The type listing was taken before the duplicate existed, so it holds only the original.
        Assert.Equal([added.Id], ofType.Select(r => r.Id));
        Assert.Equal(("customer/J18 copy.frx", "customer/J18 renamed.frx"), (copy.Id, renamed.Id));
        Assert.Equal(new byte[] { 9 }, updated!.Content);
        Assert.Null(await reports.FindByIdAsync(added.Id, includeContent: false));
        Assert.Equal(["customer/J18 renamed.frx"], (await reports.GetByTypeIdAsync("customer", includeContent: false))!.Select(r => r.Id));
        // The rename also raises an Updated event, carrying the new name, so "Updated J18 renamed"
        // appears twice.
        Assert.Equal(["Created J18", "Created J18 copy", "Updated J18 renamed", "Updated J18 renamed", "Deleted J18"], events);
    }
}
