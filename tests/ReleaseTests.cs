/*
 * Covers downloading a file from a stream of Base64 chunks, and the update flow of
 * ApiReleaseService and VelopackService. App builds an AppHelperService whose folders sit under a
 * temporary root that is created per test and deleted in Dispose. Chunks builds the stream that
 * the download consumes. Percentages records each progress value so that tests can check the last
 * one.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;
using NuGet.Versioning;
using Shared.Client.Services;
using Shared.Common.Enums;
using Shared.Common.Network;
using Shared.Services;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// Download of a chunk stream (J19) and updates (J20): the server's release calls through the
/// stand-in, the update package download and the newest package in the app's update folder.
/// </summary>
[Collection("Server")]
public class ReleaseTests : IDisposable
{
    private readonly ServerFixture _server;
    /// <summary>
    /// xUnit creates one instance for each test, so each test gets its own root.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory("release-tests").FullName;

    public ReleaseTests(ServerFixture server)
    {
        _server = server;
        server.Use();
    }

    public void Dispose() => Directory.Delete(_root, recursive: true);

    /// <summary>
    /// The constructor roots every folder at the test program's folder; the folders these jobs use
    /// are set under the temp root through their init accessors.
    /// </summary>
    private AppHelperService App(ApplicationType application)
    {
        // Only the Temp folder is created here. The other folders are only named, and they are
        // left to the service code.
        var app = new AppHelperService(application, isInstalled: false)
        {
            PermanentDirectory = _root,
            TempDirectory = Path.Join(_root, "Temp"),
            UpdatesDirectory = Path.Join(_root, "Updates"),
        };
        Directory.CreateDirectory(app.TempDirectory);
        return app;
    }

    /// <summary>Chunks of 4 bytes (one for no data): the first carries the size and name, the last the checksum.</summary>
    private static async IAsyncEnumerable<FileChunkResponse> Chunks(byte[] data, string checksum, string fileName = "report.frx")
    {
        // The condition start == 0 lets an empty array still yield one chunk. For example, 10
        // bytes give chunks at 0, 4 and 8 of 4, 4 and 2 bytes, with ProcessedBytes 4, 8 and 10,
        // and IsLast is set only on the third.
        for (var start = 0; start == 0 || start < data.Length; start += 4)
        {
            // Yielding makes the consumer await between chunks.
            await Task.Yield();
            var end = Math.Min(start + 4, data.Length);
            // Only the first chunk carries the file name and total size, and only the last chunk
            // carries the checksum. The other chunks leave those fields empty or zero.
            yield return new FileChunkResponse
            {
                EncodedChunk = Convert.ToBase64String(data[start..end]),
                IsFirst = start == 0,
                IsLast = end == data.Length,
                FileName = start == 0 ? fileName : "",
                TotalBytes = start == 0 ? data.Length : 0,
                ProcessedBytes = end,
                Checksum = end == data.Length ? checksum : "",
            };
        }
    }

    [Fact]
    public async Task J19_chunk_stream_lands_under_its_file_name_with_progress_to_100()
    {
        // The text is 32 bytes, so the stream has 8 chunks.
        var data = Encoding.UTF8.GetBytes("a report template sent in chunks");
        var destination = Directory.CreateDirectory(Path.Join(_root, "Reports")).FullName;
        var progress = new Percentages();

        // The checksum is the uppercase hex of the data's SHA-256, and the download checks the
        // file against it.
        var path = await new ApiBaseService(App(ApplicationType.Desktop), _server.Client).DownloadFileFromStreamAsync(
            Chunks(data, Convert.ToHexString(SHA256.HashData(data))), progress, CancellationToken.None, destination);

        Assert.Equal(Path.Join(destination, "report.frx"), path);
        Assert.Equal(data, File.ReadAllBytes(path));
        // progress[^1] is the last reported value, and it must reach 100.
        Assert.Equal(100, progress[^1]);
    }

    [Fact]
    public async Task J19_empty_file_named_with_a_folder_lands_in_the_destination_under_its_name()
    {
        var destination = Directory.CreateDirectory(Path.Join(_root, "Reports")).FullName;

        // The folder part of invoices/empty.frx is dropped, so the file lands directly in the
        // destination. The zero-length data still produces one chunk and an empty file.
        var path = await new ApiBaseService(App(ApplicationType.Desktop), _server.Client).DownloadFileFromStreamAsync(
            Chunks([], Convert.ToHexString(SHA256.HashData([])), "invoices/empty.frx"), null, CancellationToken.None, destination);

        Assert.Equal(Path.Join(destination, "empty.frx"), path);
        Assert.Empty(File.ReadAllBytes(path));
    }

    [Fact]
    public async Task J19_wrong_checksum_throws_and_leaves_no_file_in_the_destination()
    {
        var destination = Directory.CreateDirectory(Path.Join(_root, "Reports")).FullName;

        // 0BAD cannot match the data's hash, so the download must throw.
        var error = await Assert.ThrowsAsync<Exception>(() => new ApiBaseService(App(ApplicationType.Desktop), _server.Client)
            .DownloadFileFromStreamAsync(Chunks("some bytes"u8.ToArray(), "0BAD"), null, CancellationToken.None, destination));

        Assert.Equal("Checksum mismatch", error.Message);
        // The destination must stay empty, so no partial file or folder may remain.
        Assert.Empty(Directory.EnumerateFileSystemEntries(destination));
    }

    [Fact]
    public async Task J20_server_version_becomes_the_update_it_applies()
    {
        var releases = _server.Services.GetRequiredService<ApiReleaseService>();

        var before = await releases.GetServerVersionAsync();
        var update = await releases.Release_CheckForServerUpdatesAsync();
        var applied = await releases.Release_ApplyServerUpdateAsync(update);

        // The server reports 1.0.0 and offers 1.1.0. After the update is applied, it reports the
        // offered version.
        Assert.Equal((new SemanticVersion(1, 0, 0), new SemanticVersion(1, 1, 0), true), (before, update, applied));
        Assert.Equal(update, await releases.GetServerVersionAsync());
    }

    [Fact]
    public async Task J20_latest_update_package_is_downloaded_into_the_packages_folder()
    {
        var progress = new Percentages();

        // The package lands in a Packages folder under the permanent folder, named after the
        // newest Desktop release, and the progress ends at 100.
        var path = await new ApiReleaseService(App(ApplicationType.Desktop), _server.Client, NullLogger<ApiReleaseService>.Instance)
            .DownloadLatestUpdateToPackageFolderAsync(progress, CancellationToken.None);

        using var package = ZipFile.OpenRead(path);
        Assert.Equal(Path.Join(_root, "Packages", "Desktop-1.3.0-full.nupkg"), path);
        Assert.Equal("Desktop.nuspec", package.Entries.Single().Name);
        Assert.Equal(100, progress[^1]);
    }

    [Fact]
    public async Task J20_update_answer_without_a_file_name_fails()
    {
        // The stand-in has no Web release, so it answers without a file.
        var error = await Assert.ThrowsAsync<Exception>(() => new ApiReleaseService(App(ApplicationType.Web), _server.Client,
            NullLogger<ApiReleaseService>.Instance).DownloadLatestUpdateToPackageFolderAsync(new Percentages(), CancellationToken.None));

        // This exact text is what the caller gets when the answer names no file.
        Assert.Equal("Erro - resposta do servidor", error.Message);
    }

    [Fact]
    public async Task J20_empty_update_folder_gives_no_downloaded_asset()
    {
        var velopack = new VelopackService(App(ApplicationType.Desktop), NullLogger<VelopackService>.Instance);

        // No package has been written to the update folder of this new root, so there is no asset.
        Assert.Null(await velopack.GetLastDownloadedAssetAsync(ApplicationType.Desktop));
    }

    [Fact]
    public async Task J20_last_downloaded_asset_is_the_highest_versioned_package()
    {
        var velopack = new VelopackService(App(ApplicationType.Desktop), NullLogger<VelopackService>.Instance);
        // 1.10.0 sorts above 1.9.0 as a version but below it as text, so the result shows that
        // packages are compared by semantic version.
        foreach (var version in new[] { "1.9.0", "1.10.0" })
        {
            // Each package is a zip with a single nuspec entry that holds the id and version
            // expected back.
            using var zip = ZipFile.Open(Path.Join(velopack.GetAppUpdateDirectory(ApplicationType.Desktop), $"Desktop-{version}-full.nupkg"), ZipArchiveMode.Create);
            using var writer = new StreamWriter(zip.CreateEntry("Desktop.nuspec").Open());
            writer.Write($"<package><metadata><id>Desktop</id><version>{version}</version></metadata></package>");
        }

        var last = await velopack.GetLastDownloadedAssetAsync(ApplicationType.Desktop);

        Assert.Equal(("Desktop", "1.10.0"), (last!.PackageId, last.Version.ToString()));
    }

    /// <summary>
    /// Reports are collected in order. Unlike Progress&lt;T&gt;, Report runs synchronously on the
    /// caller, so the list is complete when the download returns.
    /// </summary>
    private sealed class Percentages : List<int>, IProgress<int>
    {
        public void Report(int value) => Add(value);
    }
}
