/*
 * Unit of measure as printed: its name, abbreviation and numeric factor.
 */
namespace Shared.Common.Dtos.Print;

public class UomPrintDto
{
    public string? Name { get; set; }
    public string? Abbreviation { get; set; }
    public decimal Factor { get; set; }
}
