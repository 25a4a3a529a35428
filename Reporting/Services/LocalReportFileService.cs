/*
 * Keeps report definition files with the frx extension on disk, under a ReportFiles folder in the
 * working directory, with one subfolder per report type id. Every path built from an id or a name
 * goes through EnsureInReportDirectory before any file is touched. The methods that write (create,
 * duplicate, rename, update, sync) change the disk first and then read the file back through
 * FindByIdAsync, so the ReportFile they return comes from the disk and not from the caller's
 * object. Listing, last-modified and newer-than queries all go through GetAllAsync, and content is
 * loaded only when asked for.
 */
using System.IO;

using Microsoft.Extensions.Logging;

using Reporting.Interfaces;

using Shared.Data.Entities;

namespace Reporting.Services;

public partial class LocalReportFileService(ILogger<LocalReportFileService> logger) : IReportFileService
{
    private readonly ILogger<LocalReportFileService> _logger = logger;
    /// <summary>
    /// Only these ids are scanned by GetAllAsync, so frx files in any other subfolder are left out
    /// of listing, last-modified, newer-than and sync results.
    /// </summary>
    private readonly List<ReportType> _reportTypes = [
        new ()
        {
            Id = "customer",
            Name = "Customer"
        },
        new ()
        {
            Id = "product",
            Name = "Product"
        }
    ];
    /// <summary>
    /// Resolved once per instance from the working directory at construction, so a later change of
    /// working directory does not move it.
    /// </summary>
    private readonly string _reportDirectory = Path.Combine(Directory.GetCurrentDirectory(), "ReportFiles");
    private const string _reportExtension = "frx";

    /// <summary>
    /// Both paths are made absolute, and the target is expressed relative to the root. A result of
    /// "..", a result starting with ".." and a separator, or a rooted result (a different drive on
    /// Windows) means the path escapes. Example: root /app/ReportFiles and path
    /// /app/ReportFiles/customer/../../x.frx give full /app/x.frx, relative "../x.frx", and it
    /// throws. The root itself gives "." and passes. Callers use the returned absolute path.
    /// </summary>
    private string EnsureInReportDirectory(string path)
    {
        string root = Path.GetFullPath(_reportDirectory);
        string full = Path.GetFullPath(path);
        string relative = Path.GetRelativePath(root, full);
        if (relative == ".."
            || relative.StartsWith(".." + Path.DirectorySeparatorChar)
            || relative.StartsWith(".." + Path.AltDirectorySeparatorChar)
            || Path.IsPathRooted(relative))
            throw new ArgumentException("Path is outside the report directory.", nameof(path));
        return full;
    }

    /// <summary>
    /// Creates any missing parent folders and then a zero-byte file. Every exception is printed to
    /// the console and not rethrown.
    /// </summary>
    private static void CreateEmptyFile(string filePath)
    {
        Console.WriteLine("CreateEmptyFile - filePath: " + filePath);
        try
        {
            string? directory = Path.GetDirectoryName(filePath);
            Console.WriteLine("CreateEmptyFile - directory: " + directory);
            // GetDirectoryName gives null only for a root path, and then nothing is created.
            if (directory == null)
                return;

            if (!Directory.Exists(directory))
            {
                Console.WriteLine("CreateEmptyFile - directory doesnt exist");
                Directory.CreateDirectory(directory);
            }

            // CreateNew leaves an existing file as it is; the exception it throws is caught below.
            using FileStream fs = new FileStream(filePath, FileMode.CreateNew);
        }
        catch (Exception ex)
        {
            Console.WriteLine("Error creating file: " + ex.Message);
        }
    }

    /// <summary>
    /// The file path is {type id}/{name}.frx under the report directory. For example, type
    /// "customer" and name "Sales" give ReportFiles/customer/Sales.frx, and the id is taken from
    /// the relative path "customer/Sales.frx" through NormalizeId. Content on the argument is not
    /// written, so the new file is empty.
    /// </summary>
    public async Task<ReportFile> CreateAsync(ReportFile reportFile)
    {
        string path = EnsureInReportDirectory(Path.Combine(Path.Combine(_reportDirectory, reportFile.ReportTypeId), reportFile.Name + "." + _reportExtension));
        string reportPath = NormalizeId(Path.GetRelativePath(_reportDirectory, path));
        // Failures while creating the file are swallowed, so the lookup below is what reports a
        // failed create by throwing; a file already under that name is kept and returned.
        CreateEmptyFile(path);

        return await FindByIdAsync(reportPath, includeContent: false) ?? throw new Exception("Relatorio nao criado");
    }

    /// <summary>
    /// A file that is already absent counts as deleted. False comes back only when File.Delete
    /// throws, and the exception is printed to the console.
    /// </summary>
    public async Task<bool> DeleteAsync(ReportFile reportFile)
    {
        string fullpath = EnsureInReportDirectory(IdToFullPath(reportFile.Id));
        if (!File.Exists(fullpath))
            return true;
        
        try
        {
            File.Delete(fullpath);
            return true;
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());
            return false;
        }
    }

    /// <summary>
    /// Content must be present, although the copy is made from the file on disk and not from
    /// Content. The copy lands in the source's own folder. overwrite false makes an existing target
    /// name fail with an IOException, which is wrapped. All three timestamps are set to now, so
    /// GetNewerThanAsync treats the copy as new.
    /// </summary>
    public async Task<ReportFile> DuplicateAsync(string id, string reportName)
    {
        ReportFile? reportFile = await FindByIdAsync(id, includeContent: true) ?? throw new Exception($"Report with id {id} was not found");
        if (reportFile.Content == null)
            throw new ArgumentNullException(nameof(reportFile.Content), "Report content cannot be null.");
        string sourcePath = EnsureInReportDirectory(IdToFullPath(reportFile.Id));
        string? targetDirectory = Path.GetDirectoryName(sourcePath);
        if (targetDirectory == null)
            throw new Exception("Diretorio inválido");
        if (!Directory.Exists(targetDirectory))
        {
            Directory.CreateDirectory(targetDirectory);
        }
        string targetFileName = reportName + "." + _reportExtension;
        string targetPath = EnsureInReportDirectory(Path.Combine(targetDirectory, targetFileName));
        try
        {
            File.Copy(sourcePath, targetPath, overwrite: false);
            DateTime now = DateTime.Now;
            File.SetCreationTime(targetPath, now);
            File.SetLastWriteTime(targetPath, now);
            File.SetLastAccessTime(targetPath, now);
        }
        catch (IOException ex)
        {
            throw new Exception($"Failed to duplicate report: {ex.Message}", ex);
        }
        // Path.Combine uses a backslash on Windows, and the replace turns the id into the
        // forward-slash form, e.g. "customer/Copy.frx".
        string newId = Path.Combine(GetTypeIdFromId(reportFile.Id), targetFileName).Replace('\\', '/');
        return await FindByIdAsync(newId, includeContent: false) ?? throw new Exception("Relatorio nao criado");
    }

    /// <summary>
    /// Gives null when the file is missing or when no type id can be taken from the id. The file is
    /// read into Content only when includeContent is set.
    /// </summary>
    public async Task<ReportFile?> FindByIdAsync(string id, bool includeContent = false)
    {
        string fullpath = EnsureInReportDirectory(IdToFullPath(id));
        if (!File.Exists(fullpath))
            return null;

        string? typeId = GetTypeIdFromId(id);
        if (string.IsNullOrWhiteSpace(typeId))
            return null;

        ReportFile reportFile = CreateReportFromPath(fullpath, typeId);

        if (includeContent)
            await IncludeContent(reportFile);

        return reportFile;
    }

    /// <summary>
    /// Results come in _reportTypes order, each type's files in the order Directory.GetFiles
    /// returns them.
    /// </summary>
    public async Task<List<ReportFile>> GetAllAsync(bool includeContent = false)
    {
        List<ReportFile> list = [];

        foreach (ReportType reportType in _reportTypes)
        {
            List<ReportFile> records = await GetByTypeIdAsync(reportType.Id, includeContent);
            list.AddRange(records);
        }

        return list;
    }

    /// <summary>
    /// A missing type folder gives an empty list. Any error while listing or building entries is
    /// logged and gives an empty list too, because AddRange runs only after ToList has finished.
    /// Content is then read one file at a time.
    /// </summary>
    public async Task<List<ReportFile>> GetByTypeIdAsync(string typeId, bool includeContent = false)
    {
        string folder = EnsureInReportDirectory(Path.Combine(_reportDirectory, typeId));
        if (!Directory.Exists(folder)) return [];

        List<ReportFile> result = [];

        try
        {
            List<ReportFile> records = Directory.GetFiles(folder, $"*.{_reportExtension}")
                .Select(path => CreateReportFromPath(path, typeId))
                .ToList();
            result.AddRange(records);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"{nameof(LocalReportFileService)}.{nameof(GetByTypeIdAsync)}");
            Console.WriteLine($"{nameof(LocalReportFileService)}.{nameof(GetByTypeIdAsync)}: {ex.Message}");
        }

        if (includeContent)
            foreach (ReportFile entity in result)
                await IncludeContent(entity);

        return result;
    }

    /// <summary>
    /// Null when no report files exist. Otherwise the latest LastModified of all listed files.
    /// </summary>
    public async Task<DateTime?> GetLastModifiedAsync()
    {
        List<ReportFile> records = await GetAllAsync();

        if (records.Count == 0)
            return null;

        return records.Max(r => r.LastModified);
    }

    /// <summary>
    /// The comparison is strict, so a file whose LastModified equals dateTime is left out. Content
    /// is read only for the files that pass the filter.
    /// </summary>
    public async Task<List<ReportFile>> GetNewerThanAsync(DateTime dateTime, bool includeContent = false)
    {
        List<ReportFile> records = await GetAllAsync();
        List<ReportFile> filtered = [.. records.Where((r) => r.LastModified > dateTime)];

        if (includeContent)
            foreach (ReportFile reportFile in filtered)
                await IncludeContent(reportFile);

        return filtered;
    }

    /// <summary>
    /// Leaves Content unchanged when the file is missing or cannot be read. Read errors are logged
    /// and printed, not rethrown.
    /// </summary>
    public async Task IncludeContent(ReportFile reportFile)
    {
        string fullpath = EnsureInReportDirectory(IdToFullPath(reportFile.Id));
        if (!File.Exists(fullpath))
            return;

        try
        {
            reportFile.Content = await File.ReadAllBytesAsync(fullpath);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, $"{nameof(LocalReportFileService)}.{nameof(IncludeContent)}");
            Console.WriteLine($"Error reading file '{fullpath}': {ex.Message}");
        }
    }

    /// <summary>
    /// The file stays in its current folder and only its name changes. overwrite false makes an
    /// existing target name fail with an IOException, wrapped with the original as inner exception.
    /// </summary>
    public async Task<ReportFile> RenameAsync(string id, string reportName)
    {
        ReportFile? reportFile = await FindByIdAsync(id, includeContent: false) ?? throw new Exception($"Report with id {id} was not found");

        string currentPath = EnsureInReportDirectory(IdToFullPath(reportFile.Id));
        string? targetDirectory = Path.GetDirectoryName(currentPath);
        if (targetDirectory == null)
            throw new Exception("Diretorio inválido");
        if (!Directory.Exists(targetDirectory))
        {
            Directory.CreateDirectory(targetDirectory);
        }
        string targetFileName = reportName + "." + _reportExtension;
        string targetPath = EnsureInReportDirectory(Path.Combine(targetDirectory, targetFileName));
        
        try
        {
            File.Move(currentPath, targetPath, overwrite: false);
        }
        catch (IOException ex)
        {
            throw new Exception($"Failed to rename report: {ex.Message}", ex);
        }

        string newId = Path.Combine(GetTypeIdFromId(reportFile.Id), targetFileName).Replace('\\', '/');
        return await FindByIdAsync(newId, includeContent: false) ?? throw new Exception("Relatorio nao renomeado");
    }

    /// <summary>
    /// Matches by id. Supplied records not on disk go to AddAsync, supplied records already on disk
    /// go to UpdateAsync, and files on disk that are not supplied are deleted. Example: disk {a, b}
    /// and supplied {b, c} delete a, add c and update b, in that order. The returned list is the
    /// state read before any change.
    /// </summary>
    public async Task<List<ReportFile>> SyncAllAsync(List<ReportFile> recordsToSync)
    {
        List<ReportFile> currentRecords = await GetAllAsync();
        HashSet<string> currentRecordIds = [.. currentRecords.Select((r) => r.Id)];
        HashSet<string> recordsToSyncIds = [.. recordsToSync.Select((r) => r.Id)];

        List<ReportFile> addRecords = [.. recordsToSync.Where(r => !currentRecordIds.Contains(r.Id))];
        List<ReportFile> updateRecords = [.. recordsToSync.Where(r => currentRecordIds.Contains(r.Id))];
        List<ReportFile> deleteRecords = [.. currentRecords.Where(r => !recordsToSyncIds.Contains(r.Id))];

        foreach (ReportFile record in deleteRecords)
            await DeleteAsync(record);

        foreach (ReportFile record in addRecords)
            await AddAsync(record);

        foreach (ReportFile record in updateRecords)
            await UpdateAsync(record);

        return currentRecords;
    }

    /// <summary>
    /// Writes Content over the file at the id's path, creating folders as needed, then sets the
    /// last write time to the supplied LastModified. The result is re-read without content.
    /// </summary>
    public async Task<ReportFile> SyncAsync(ReportFile reportFile)
    {
        if (reportFile.Content == null)
            throw new ArgumentNullException(nameof(reportFile.Content), "Report content cannot be null.");
        string path = EnsureInReportDirectory(IdToFullPath(reportFile.Id));
        string? directory = Path.GetDirectoryName(path);
        if (directory == null)
            throw new Exception("Diretorio inválido");
        if (!Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }
        await File.WriteAllBytesAsync(path, reportFile.Content);
        File.SetLastWriteTime(path, reportFile.LastModified);
        // Creation time is only moved back, never forward, so a file written now keeps a creation
        // time no later than the supplied LastModified, compared in UTC as the write time is set.
        if (File.GetCreationTimeUtc(path) > reportFile.LastModified.ToUniversalTime())
        {
            File.SetCreationTimeUtc(path, reportFile.LastModified.ToUniversalTime());
        }
        return await FindByIdAsync(reportFile.Id) ?? throw new Exception("Relatorio nao Sincronizado");
    }

    /// <summary>
    /// Records are synced one after another. The input list is returned as is, not the re-read
    /// results.
    /// </summary>
    public async Task<List<ReportFile>> SyncAsync(List<ReportFile> entities)
    {
        foreach (ReportFile entity in entities)
            await SyncAsync(entity);

        return entities;
    }

    /// <summary>
    /// Writes and timestamps the same way as SyncAsync. The lookup result is returned directly,
    /// without the not-found exception SyncAsync throws.
    /// </summary>
    public async Task<ReportFile> UpdateAsync(ReportFile reportFile)
    {
        if (reportFile.Content == null)
            throw new ArgumentNullException(nameof(reportFile.Content), "Report content cannot be null.");
        string path = EnsureInReportDirectory(IdToFullPath(reportFile.Id));
        string? directory = Path.GetDirectoryName(path);
        if (directory == null)
            throw new Exception("Diretorio inválido");
        if (!Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }
        await File.WriteAllBytesAsync(path, reportFile.Content);
        File.SetLastWriteTime(path, reportFile.LastModified);
        if (File.GetCreationTimeUtc(path) > reportFile.LastModified.ToUniversalTime())
        {
            File.SetCreationTimeUtc(path, reportFile.LastModified.ToUniversalTime());
        }
        ReportFile? report = await FindByIdAsync(reportFile.Id);
        return report!;
    }
}
