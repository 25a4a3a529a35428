namespace Shared.Common.Dtos.Print;

/// <summary>
/// Driver data for printing; only the name is carried.
/// </summary>
public class DriverPrintDto
{
    public string? Name { get; set; }
}
