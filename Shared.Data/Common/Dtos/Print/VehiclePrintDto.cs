/*
 * Vehicle model and license plate as printed; either may be null.
 */
namespace Shared.Common.Dtos.Print;

public class VehiclePrintDto
{
    public string? Model { get; set; }
    public string? LicensePlate { get; set; }
}
