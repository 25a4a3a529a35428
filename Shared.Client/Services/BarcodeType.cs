/*
 * Sorts barcodes into six kinds with explicit values; Unknown, at zero, is the default.
 */
namespace Shared.Client.Services;

public enum BarcodeType
{
    Unknown = 0,
    GS1 = 1,
    HandlingUnit = 2,
    ProductReference = 3,
    ProductBarcode = 4,
    SupplierReference = 5,
}
