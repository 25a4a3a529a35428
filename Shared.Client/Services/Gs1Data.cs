/*
 * Holds GS1 element values that can be set only at creation, and every property is nullable, so an
 * element that was not given stays null.
 */
namespace Shared.Client.Services;

public sealed class Gs1Data
{
    public string? Sscc { get; init; }
    public string? Gtin { get; init; }
    public string? TradeItemGtin { get; init; }
    public string? BatchOrLot { get; init; }
    public DateTime? ProductionDate { get; init; }
    public DateTime? PackagingDate { get; init; }
    public DateTime? BestBeforeDate { get; init; }
    public DateTime? ExpirationDate { get; init; }
    public string? SerialNumber { get; init; }
    public int? VariableCount { get; init; }
    public int? TradeItemCount { get; init; }
}
