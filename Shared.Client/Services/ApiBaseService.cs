/*
 * Rebuilds a file sent as a stream of Base64 chunks. Each chunk is decoded and appended to a
 * randomly named file in the helper's temp directory, and progress is reported from the chunk byte
 * counts. The SHA-256 of the written file is then checked against the checksum carried by the last
 * chunk, and only a match moves the file into the destination folder. Derived services reuse the
 * helper and API client fields stored here.
 */
using Shared.Interfaces;

using System;
using System.Collections.Generic;
using Shared.Client.Interfaces;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using System.Security.Cryptography;

namespace Shared.Client.Services
{
    public class ApiBaseService
    {
        protected readonly IAppHelperService _appHelperService;
        protected readonly IApiClient _apiClient;

        public ApiBaseService(IAppHelperService appHelperService, IApiClient apiClient)
        {
            _appHelperService = appHelperService;
            _apiClient = apiClient;
        }

        public async Task<string> DownloadFileFromStreamAsync(
            IAsyncEnumerable<Shared.Common.Network.FileChunkResponse> stream,
            IProgress<int>? progress,
            CancellationToken cancellationToken,
            string destinationPath)
        {
            // Progress runs 0, then one percent value per chunk, then 100 after the move; a null
            // progress object is skipped each time.
            progress?.Report(0);

            var tempFile = Path.GetRandomFileName();
            var tempFilePath = Path.Join(_appHelperService.TempDirectory, tempFile);
            var originalFilename = string.Empty;
            var checksum = string.Empty;

            // Removes any leftover file at the random name before it is created.
            File.Delete(tempFilePath);
            long totalBytes = 0;

            using (var outputStream = new BufferedStream(File.Create(tempFilePath)))
            {
                await foreach (var chunk in stream.WithCancellation(cancellationToken))
                {
                    cancellationToken.ThrowIfCancellationRequested();

                    var buffer = Convert.FromBase64String(chunk.EncodedChunk);
                    await outputStream.WriteAsync(buffer, 0, buffer.Length);

                    // The size and name are taken only from the chunk flagged first; if no chunk
                    // has that flag, totalBytes stays 0 and the name stays empty.
                    if (chunk.IsFirst)
                    {
                        totalBytes = chunk.TotalBytes;
                        originalFilename = chunk.FileName;
                    }

                    if (chunk.IsLast)
                    {
                        checksum = chunk.Checksum;
                    }

                    // Math.Max keeps the divisor at least 1, so a zero total cannot divide by
                    // zero; for example, 512 of 2048 bytes gives 25.
                    var progressInPercent = (int)((chunk.ProcessedBytes * 100) / Math.Max(totalBytes, 1));
                    progress?.Report(progressInPercent);
                }
            }

            string fileChecksum;

            using (var sha256 = SHA256.Create())
            {
                await using (var fileStreamWithData = File.OpenRead(tempFilePath))
                {
                    // The hash is written as uppercase hex without dashes, so the sent checksum
                    // must use that exact form.
                    fileChecksum = BitConverter.ToString(sha256.ComputeHash(fileStreamWithData)).Replace("-", string.Empty);
                }
            }

            // The comparison is case-sensitive. If no chunk was flagged last, checksum stays empty
            // and cannot equal a hash, so the temp file is removed and the call throws.
            if (checksum != fileChecksum)
            {
                File.Delete(tempFilePath);
                throw new Exception("Checksum mismatch");
            }

            // Only the name part of the server's file name is used, so the file stays in destinationPath.
            var destinationFilePath = Path.Join(destinationPath, Path.GetFileName(originalFilename));

            // Any existing file with the same name is removed first, because File.Move would
            // otherwise fail on it.
            File.Delete(destinationFilePath);
            File.Move(tempFilePath, destinationFilePath);

            progress?.Report(100);

            return destinationFilePath;
        }
    }
}
