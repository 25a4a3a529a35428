/*
 * BarcodeType must be given at creation, while the handling unit, product and GS1 data may each
 * stay null.
 */
using Shared.Data.Entities;

namespace Shared.Client.Services;

public sealed class BarcodeParseResult
{
    public required BarcodeType BarcodeType { get; init; }
    public HandlingUnit? HandlingUnit { get; init; }
    public Product? Product { get; init; }
    public Gs1Data? Gs1Data { get; init; }
}
