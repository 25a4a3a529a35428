namespace Shared.Client.Services;

public partial class ApiReleaseService
{
    /// <summary>
    /// Null when the server sent no file name, which the caller reports as a bad response.
    /// </summary>
    private static string? GetFileNameFromContentDisposition(HttpResponseMessage response)
    {
        var contentDisposition = response.Content.Headers.ContentDisposition;
        // The encoded filename* form wins over the plain one; quotes around the name are dropped.
        return (contentDisposition?.FileNameStar ?? contentDisposition?.FileName)?.Trim('"');
    }
}
