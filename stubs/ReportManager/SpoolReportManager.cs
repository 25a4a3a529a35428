// Stands in for the report renderer and the printers behind IReportManager, which are not part of
// this repository: each Print call writes one JSON file into the spool folder named by the
// REPORT_SPOOL_DIR environment variable (default: a "spool" folder under the temp folder) with the
// report id, printer, copies and the rows of each data source.
using System.Collections;
using System.Text.Json;
using System.Text.Json.Serialization;
using Reporting.Interfaces;
using Shared.Data.Entities;

namespace Stubs.ReportManager;

public class SpoolReportManager : IReportManager
{
    // Print rows may point back to their parents (a pallet row to its document), so cycles are cut.
    private static readonly JsonSerializerOptions _options = new() { ReferenceHandler = ReferenceHandler.IgnoreCycles, WriteIndented = true };

    public static string SpoolDirectory =>
        Environment.GetEnvironmentVariable("REPORT_SPOOL_DIR") ?? Path.Combine(Path.GetTempPath(), "spool");

    public async Task Print(ReportFile reportFile, string? printer, int copies, Dictionary<string, IEnumerable> dataSources)
    {
        var job = new
        {
            ReportId = reportFile.Id,
            Printer = printer,
            Copies = copies,
            DataSources = dataSources.ToDictionary(source => source.Key, source => source.Value.Cast<object?>().ToList())
        };

        Directory.CreateDirectory(SpoolDirectory);
        string path = Path.Combine(SpoolDirectory, $"{DateTime.UtcNow:yyyyMMddHHmmssfff}-{Guid.NewGuid():N}.json");
        await File.WriteAllTextAsync(path, JsonSerializer.Serialize(job, _options));
    }
}
