using Shared.Data.Entities;

namespace Reporting.Interfaces;

/// <summary>
/// Report templates, kept either in a local folder or on the server; ids have the form
/// "typeId/name.frx".
/// </summary>
public interface IReportFileService
{
    Task<ReportFile?> AddAsync(ReportFile reportFile);
    Task<bool> DeleteAsync(ReportFile reportFile);
    Task<ReportFile?> DuplicateAsync(string id, string reportName);
    Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false);
    Task<List<ReportFile>?> GetAllAsync(bool includeContent = false);
    Task<List<ReportFile>?> GetByTypeIdAsync(string typeId, bool includeContent = false);
    Task<ReportFile?> RenameAsync(string id, string reportName);
    Task<ReportFile?> UpdateAsync(ReportFile reportFile);
}
