/*
 * A postal address flattened for printing; every field may be null.
 */
namespace Shared.Common.Dtos.Print;

public class AddressPrintDto
{
    public string? Street { get; set; }
    public string? City { get; set; }
    public string? PostalCode { get; set; }
    public string? CountryName { get; set; }
}
