/*
 * Finds the newest already-downloaded update package for an application in its update directory.
 */
using Microsoft.Extensions.Logging;
using Shared.Common.Enums;
using Shared.Interfaces;
using Velopack;
using Velopack.NuGet;
using Velopack.Sources;

namespace Shared.Services
{
    public partial class VelopackService
    {
        private IAppHelperService _appHelperService;
        private ILogger<VelopackService> _logger;
        private Dictionary<ApplicationType, IUpdateSource> _remoteSources;
        private Dictionary<ApplicationType, IUpdateSource> _localSources;

        public async Task<VelopackAsset?> GetLastDownloadedAssetAsync(ApplicationType app)
        {
            // Nothing here is asynchronous; this await only satisfies the async signature.
            await Task.CompletedTask;

            var directory = new DirectoryInfo(GetAppUpdateDirectory(app));
            // Each .nupkg is opened to read its version, and the highest wins and becomes an asset
            // without checksum; an empty directory yields null.
            return directory.EnumerateFiles("*.nupkg")
                .Select(f => new ZipPackage(f.FullName))
                .OrderByDescending(x => x.Version)
                .FirstOrDefault() is ZipPackage package
                    ? VelopackAsset.FromZipPackageNoChecksum(package)
                    : null;
        }
    }
}
