using System.Collections;
using Shared.Data.Entities;

namespace Reporting.Interfaces;

/// <summary>
/// Renders a report template with the given data sources and prints it; the apps supply it.
/// </summary>
public interface IReportManager
{
    /// <summary>
    /// Each data source is a named list of rows that the template binds to by that name.
    /// </summary>
    Task Print(ReportFile reportFile, string? printer, int copies, Dictionary<string, IEnumerable> dataSources);
}
