/*
 * Captures, once at construction, the app's type, assembly version, runtime environment, install
 * state and every working directory path in init-only properties, so consumers read a fixed
 * snapshot. The constructor derives all paths from the process base directory, then calls
 * EnsureDirectoriesExist only after every path is assigned.
 */
using NuGet.Versioning;
using Shared.Common.Enums;
using Shared.Interfaces;
using System.Reflection;

namespace Shared.Services
{
    public partial class AppHelperService : IAppHelperService
    {
        public ApplicationType ApplicationType { get; init; }
        public SemanticVersion RuntimeVersion { get; init; }
        public RuntimeEnvironment Environment { get; init; }
        public bool IsInstalled { get; init; }
        public SemanticVersion? InstalledVersion { get; init; }

        public string BaseDirectory { get; init; }
        public string BaseDataDirectory { get; init; }
        public string PermanentDirectory { get; init; }
        public string PermanentDataDirectory { get; init; }
        public string LogsDirectory { get; init; }

        public string BaseReportsDirectory { get; init; }
        public string PermanentReportsDirectory { get; init; }

        public string UpdatesDirectory { get; init; }
        public string TempDirectory { get; init; }

        public AppHelperService(ApplicationType applicationType, bool isInstalled, SemanticVersion? installedVersion = null)
        {
            Version? runtimeVersion = Assembly.GetExecutingAssembly().GetName().Version;
            // ASPNETCORE_ENVIRONMENT wins over DOTNET_ENVIRONMENT; with neither set, the app
            // counts as Production.
            string? environment = System.Environment.GetEnvironmentVariable("ASPNETCORE_ENVIRONMENT") ??
                System.Environment.GetEnvironmentVariable("DOTNET_ENVIRONMENT") ??
                "Production";

            ApplicationType = applicationType;
            RuntimeVersion = new SemanticVersion(runtimeVersion.Major, runtimeVersion.Minor, runtimeVersion.Build);
            // The match is exact and case-sensitive, so "Staging" or "development" both map to
            // Production.
            Environment = environment == "Development" ? RuntimeEnvironment.Development : RuntimeEnvironment.Production;
            IsInstalled = isInstalled;
            InstalledVersion = installedVersion;

            BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            BaseDataDirectory = Path.Join(BaseDirectory, "data");
            // An installed app keeps permanent data one level above its binaries: base directory
            // C:\App\current\ joins to C:\App\current\.., which GetFullPath resolves to C:\App.
            PermanentDirectory = IsInstalled ? Path.GetFullPath(Path.Join(BaseDirectory, "..")) : BaseDirectory;
            PermanentDataDirectory = Path.Join(PermanentDirectory, "data");
            LogsDirectory = Path.Join(PermanentDataDirectory, "Logs");

            // Base reports sit beside the binaries, while the permanent copy lives under
            // PermanentDataDirectory.
            BaseReportsDirectory = Path.Join(BaseDirectory, "Reports");
            PermanentReportsDirectory = Path.Join(PermanentDataDirectory, "Reports");

            UpdatesDirectory = Path.Join(PermanentDataDirectory, "Updates");
            TempDirectory = Path.Join(PermanentDataDirectory, "Temp");

            EnsureDirectoriesExist();
        }
    }
}
