/*
 * Implements the terminal printer service on the client by forwarding each call unchanged to the
 * matching TerminalPrinter_ method on the injected API client's hub.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiTerminalPrinterService(IApiClient apiClient) : ITerminalPrinterService
{
    private readonly IApiClient _apiClient = apiClient;

    public async Task<List<TerminalPrinter>> GetAllAsync(string[]? includes, bool includeDeleted = false) => await _apiClient.Hub.TerminalPrinter_GetAllAsync(includes, includeDeleted);
    /// <summary>
    /// Sends the terminal's id with its printer names in one call.
    /// </summary>
    public async Task<List<TerminalPrinter>> SyncAllAsync(Guid terminalId, List<string> printers) => await _apiClient.Hub.TerminalPrinter_SyncAllAsync(terminalId, printers);
}
