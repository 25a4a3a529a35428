using Shared.Data.Entities;

namespace Reporting.Services;

public partial class LocalReportFileService
{
    /// <summary>
    /// Adding writes the content the same way an update does.
    /// </summary>
    public Task<ReportFile> AddAsync(ReportFile reportFile) => UpdateAsync(reportFile);

    private string IdToFullPath(string id) => Path.Combine(_reportDirectory, id);

    private static string NormalizeId(string id) => id.Replace('\\', '/');

    /// <summary>
    /// The type id is the folder part of the id; an id without a folder has an empty type id.
    /// </summary>
    private static string GetTypeIdFromId(string id)
    {
        string normalized = NormalizeId(id);
        int separator = normalized.LastIndexOf('/');
        return separator < 0 ? string.Empty : normalized[..separator];
    }

    private static ReportFile CreateReportFromPath(string path, string typeId)
    {
        return new ReportFile
        {
            Id = typeId + "/" + Path.GetFileName(path),
            Name = Path.GetFileNameWithoutExtension(path),
            ReportTypeId = typeId,
            LastModified = File.GetLastWriteTime(path)
        };
    }
}
