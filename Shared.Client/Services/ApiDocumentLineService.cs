using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;
/// <summary>
/// Deze class is verantwoordelijk voor het adden, verwijderen en updaten van de lines in Hub
/// </summary>
public class ApiDocumentLineService : IDocumentLineService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// Add and update return the line from the server's reply; use that result rather than the
    /// argument.
    /// </summary>
    public async Task<DocumentLine> AddAsync(DocumentLine documentLine) => await _apiClient.Hub.DocumentLine_AddAsync(documentLine);
    /// <summary>
    /// A null includes value goes to the server as is.
    /// </summary>
    public async Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null) => await _apiClient.Hub.DocumentLine_GetByDocumentIdAsync(documentId, includes);
    public async Task<DocumentLine> UpdateAsync(DocumentLine documentLine) => await _apiClient.Hub.DocumentLine_UpdateAsync(documentLine);
}
