/*
 * Implements report file storage by forwarding each call to the API client's hub and, for writes,
 * announcing the change through the shared entity event store. Reads pass straight through and
 * raise no event. Each write awaits the hub call before raising its event, so a hub call that
 * throws never produces an event.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Reporting.Interfaces;

namespace Shared.Client.Services;

public class ApiReportFileService : IReportFileService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiReportFileService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ReportFile?> AddAsync(ReportFile reportFile)
    {
        var result = await _apiClient.Hub.ReportFile_AddAsync(reportFile);

        // The created event carries the entity the hub returned rather than the argument, so
        // subscribers see whatever values the server assigned.
        await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile>(result));

        return result;
    }

    public async Task<bool> DeleteAsync(ReportFile reportFile)
    {
        var result = await _apiClient.Hub.ReportFile_DeleteAsync(reportFile);

        // The hub only returns a bool, so the deletion event carries the caller's instance, and it
        // is raised only when the hub reports success.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<ReportFile>(reportFile));

        return result;
    }

    public async Task<ReportFile?> DuplicateAsync(string id, string name)
    {
        var result = await _apiClient.Hub.ReportFile_DuplicateAsync(id, name);

        await _entityEventStore.Raise(new EntityCreatedEvent<ReportFile>(result));

        return result;
    }

    public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent)
    {
        return await _apiClient.Hub.ReportFile_FindByIdAsync(id, includeContent);
    }

    public async Task<List<ReportFile>?> GetAllAsync(bool includeContent)
    {
        return await _apiClient.Hub.ReportFile_GetAllAsync(includeContent);
    }

    public async Task<List<ReportFile>?> GetByTypeIdAsync(string typeId, bool includeContent)
    {
        return await _apiClient.Hub.ReportFile_GetByTypeIdAsync(typeId, includeContent);
    }

    public async Task<List<ReportFile>?> GetUpdatedSinceAsync(DateTime dateTime, bool includeContent)
    {
        return await _apiClient.Hub.ReportFile_GetUpdatedSinceAsync(dateTime, includeContent);
    }

    public async Task<ReportFile?> RenameAsync(string id, string name)
    {
        var result = await _apiClient.Hub.ReportFile_RenameAsync(id, name);

        // The updated event uses the hub's returned entity.
        await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile>(result));

        return result;
    }

    public async Task<ReportFile?> UpdateAsync(ReportFile reportFile)
    {
        var result = await _apiClient.Hub.ReportFile_UpdateAsync(reportFile);

        // Unlike RenameAsync, the updated event carries the argument passed in, not the hub's
        // returned entity.
        await _entityEventStore.Raise(new EntityUpdatedEvent<ReportFile>(reportFile));

        return result;
    }
}
