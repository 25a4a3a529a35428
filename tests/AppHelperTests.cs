/*
 * Checks that building the helper service for an installed desktop app creates every folder it
 * exposes; two of them are deleted first, then each exposed path must exist afterwards.
 */
using Shared.Common.Enums;
using Shared.Services;

namespace Shared.Tests;

public class AppHelperTests
{
    [Fact]
    public void J21_construction_creates_every_app_folder_with_permanent_ones_above_an_installed_app()
    {
        // Installed, the permanent data folder is one level above the executable folder.
        string permanentData = Path.GetFullPath(Path.Join(AppContext.BaseDirectory, "..", "data"));
        // Deleting these first means the existence checks can only pass if the constructor itself
        // created them, not an earlier run.
        foreach (string folder in new[] { permanentData, Path.Join(AppContext.BaseDirectory, "Reports") })
            if (Directory.Exists(folder))
                Directory.Delete(folder, recursive: true);

        var app = new AppHelperService(ApplicationType.Desktop, isInstalled: true);

        Assert.Equal(permanentData, app.PermanentDataDirectory);
        Assert.All(new[] { app.BaseDataDirectory, app.PermanentDataDirectory, app.LogsDirectory, app.BaseReportsDirectory,
            app.PermanentReportsDirectory, app.UpdatesDirectory, app.TempDirectory }, folder => Assert.True(Directory.Exists(folder), folder));
    }
}
