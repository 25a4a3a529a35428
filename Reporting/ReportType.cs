namespace Reporting;

/// <summary>
/// A kind of report template; its Id names the folder that holds templates of that kind.
/// </summary>
public class ReportType
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
}
