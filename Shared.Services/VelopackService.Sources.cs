using Microsoft.Extensions.Logging;
using Shared.Common.Enums;
using Shared.Interfaces;

namespace Shared.Services
{
    public partial class VelopackService
    {
        /// <summary>
        /// No remote or local update source is known here, so both tables start empty.
        /// </summary>
        public VelopackService(IAppHelperService appHelperService, ILogger<VelopackService> logger)
        {
            _appHelperService = appHelperService;
            _logger = logger;
            _remoteSources = [];
            _localSources = [];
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
