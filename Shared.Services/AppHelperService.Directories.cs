namespace Shared.Services
{
    public partial class AppHelperService
    {
        private void EnsureDirectoriesExist()
        {
            // CreateDirectory also creates missing parents and leaves existing folders as they are.
            foreach (string directory in new[] { BaseDirectory, BaseDataDirectory, PermanentDirectory, PermanentDataDirectory,
                LogsDirectory, BaseReportsDirectory, PermanentReportsDirectory, UpdatesDirectory, TempDirectory })
                Directory.CreateDirectory(directory);
        }
    }
}
