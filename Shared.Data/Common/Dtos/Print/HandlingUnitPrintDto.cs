/*
 * A printed handling unit: its identifier, series, product rows (empty by default) and origin
 * document.
 */
namespace Shared.Common.Dtos.Print;

public class HandlingUnitPrintDto
{
    public string? HandlingUnitIdentifier { get; set; }
    public string? SeriesCode { get; set; }
    public List<HandlingUnitProductPrintDto> HandlingUnitProducts { get; set; } = [];
    public DocumentPrintDto? OriginDocument { get; set; }
}
