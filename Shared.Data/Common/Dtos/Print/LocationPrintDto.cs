/*
 * Named location with an optional address, used for document origin and destination.
 */
namespace Shared.Common.Dtos.Print;

public class LocationPrintDto
{
    public string? Name { get; set; }
    public AddressPrintDto? Address { get; set; }
}
