/*
 * Handles releases and updates against the server. Checking for, applying and reading the server
 * version are single hub calls. Downloading the latest package is a plain HTTP GET: the body
 * streams into a randomly named temp file, and only after the copy finishes is that file moved
 * into the permanent packages folder under the name the server gave.
 */
using Microsoft.Extensions.Logging;
using Shared.Client.Interfaces;
using Shared.Interfaces;
using System;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

using NuGet.Versioning;
using Shared.Constants;
using System.Linq;

namespace Shared.Client.Services;

public partial class ApiReleaseService : ApiBaseService
{
    private readonly ILogger _logger;

    public ApiReleaseService(IAppHelperService appHelperService, IApiClient apiClient, ILogger<ApiReleaseService> logger)
        : base(appHelperService, apiClient)
    {
        _logger = logger;
    }

    public async Task<bool> Release_ApplyServerUpdateAsync(SemanticVersion version)
        => await _apiClient.Hub.Release_ApplyServerUpdateAsync(version);
    public async Task<SemanticVersion> Release_CheckForServerUpdatesAsync()
        => await _apiClient.Hub.Release_CheckForServerUpdatesAsync();
    public async Task<string> DownloadLatestUpdateToPackageFolderAsync(IProgress<int> progress, CancellationToken cancellationToken)
    {
        var destinationDirectory = Path.Join(_appHelperService.PermanentDirectory, ApplicationConst.PackagesFolderName);
        if (!Directory.Exists(destinationDirectory))
        {
            Directory.CreateDirectory(destinationDirectory);
        }

        // The URL uses plain http on the client's domain and port, ending with this application's
        // type, so each application type asks for its own package.
        var url = $"http://{_apiClient.Domain}:{_apiClient.Port}/api/update/{_appHelperService.ApplicationType}";

        var temporaryFile = Path.GetRandomFileName();
        string path = Path.Join(_appHelperService.TempDirectory, temporaryFile);
        string fileName = string.Empty;

        string destinationFile = string.Empty;
        // File.Delete does not throw when the file is missing, so this only clears a leftover file
        // with the same random name.
        File.Delete(path);

        using var httpClient = new HttpClient();
        // ResponseHeadersRead returns once headers arrive, so the body can be streamed in chunks
        // instead of buffered whole in memory.
        using var response = await httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken);
        response.EnsureSuccessStatusCode();

        fileName = GetFileNameFromContentDisposition(response) ?? throw new Exception("Erro - resposta do servidor");


        // GetFileName keeps only the last segment, so a header name like "../x.zip" becomes
        // "x.zip".
        string sanitizedFileName = Path.GetFileName(fileName);
        if (string.IsNullOrWhiteSpace(sanitizedFileName) || sanitizedFileName == "." || sanitizedFileName == "..")
        {
            throw new Exception("Erro - resposta do servidor");
        }

        destinationFile = Path.Join(destinationDirectory, sanitizedFileName);

        // Both sides are resolved to full paths without trailing separators and compared
        // ordinally; a name that lands in any other folder is rejected.
        var fullDestinationDirectory = Path.TrimEndingDirectorySeparator(Path.GetFullPath(destinationDirectory));
        var fullDestinationFileDirectory = Path.TrimEndingDirectorySeparator(Path.GetDirectoryName(Path.GetFullPath(destinationFile)) ?? string.Empty);
        if (!string.Equals(fullDestinationDirectory, fullDestinationFileDirectory, StringComparison.Ordinal))
        {
            throw new Exception("Erro - resposta do servidor");
        }

        var totalBytes = response.Content.Headers.ContentLength;
        // The length is required because each progress percentage is computed against it.
        if (totalBytes == null) throw new Exception("Could not determine content length.");

        // stream the content to a file
        await using (var input = await response.Content.ReadAsStreamAsync(cancellationToken))
        await using (var fileStream = new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None, 8192, true))
        {
            var buffer = new byte[8192];
            long totalRead = 0;
            int bytesRead;

            while ((bytesRead = await input.ReadAsync(buffer.AsMemory(0, buffer.Length), cancellationToken)) > 0)
            {
                await fileStream.WriteAsync(buffer.AsMemory(0, bytesRead), cancellationToken);
                totalRead += bytesRead;

                if (progress != null)
                {
                    // Multiplying before dividing keeps integer precision: 4096 read of 8192 gives
                    // 409600 / 8192 = 50.
                    var percent = (int)((totalRead * 100) / totalBytes.Value);
                    progress.Report(percent);
                }
            }
        }


        // File.Move without overwrite throws if the target exists, so an older package with that
        // name is removed first.
        if (File.Exists(destinationFile))
        {
            File.Delete(destinationFile);
        }

        File.Move(path, destinationFile);

        // A final 100 is reported after the move, since the last chunk's value may come out below
        // 100.
        progress?.Report(100);
        return destinationFile;
    }
    public async Task<SemanticVersion> GetServerVersionAsync()
       => await _apiClient.Hub.Release_GetServerVersionAsync();
}
