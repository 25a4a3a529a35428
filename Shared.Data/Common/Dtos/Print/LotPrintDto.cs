/*
 * Lot data as printed: codes, lay date, egg producer code and best-before date.
 */
namespace Shared.Common.Dtos.Print;

public class LotPrintDto
{
    public string? Code { get; set; }
    public string? TradeLotCode { get; set; }
    public DateTime? LayDate { get; set; }
    public string? EggProducerCode { get; set; }
    public DateTime? BestBeforeDate { get; set; }
}
