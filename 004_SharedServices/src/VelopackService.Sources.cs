using Microsoft.Extensions.Logging;
using Shared.Common.Enums;
using Shared.Interfaces;
using Velopack.Sources;

namespace Shared.Services
{
    public partial class VelopackService
    {
        /// <summary>
        /// Each app reads its downloaded packages from its own folder under the updates folder. No
        /// remote source is known here, so that table starts empty.
        /// </summary>
        public VelopackService(IAppHelperService appHelperService, ILogger<VelopackService> logger)
        {
            _appHelperService = appHelperService;
            _logger = logger;
            _remoteSources = [];
            _localSources = Enum.GetValues<ApplicationType>()
                .ToDictionary(app => app, app => (IUpdateSource)new SimpleFileSource(new DirectoryInfo(GetAppUpdateDirectory(app))));
        }

        /// <summary>
        /// Returns the app's folder under the updates folder, creating it when missing.
        /// </summary>
        public string GetAppUpdateDirectory(ApplicationType app)
        {
            string directory = Path.Join(_appHelperService.UpdatesDirectory, app.ToString());
            Directory.CreateDirectory(directory);
            return directory;
        }
    }
}
