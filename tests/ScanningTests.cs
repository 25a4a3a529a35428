/*
 * Runs the BarcodeProcessor from the client's service provider against the seeded products and
 * handling units, and checks which kind of match each scan yields. Processor resolves the
 * processor and initializes its GS1 encoder before any scan. For goods in, a supplier scan tries a
 * GS1 GTIN of that supplier, then the supplier reference, the product barcode and the product
 * reference. Goods out and handling-unit scans check the other lookups, and blank input throws.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// J15: BarcodeProcessor of the composed client against the stand-in's seeded products and handling
/// units. The seed overlaps on purpose: supplier F001's reference for OVM12 is OVL12's barcode,
/// OVM12's barcode is the reference of the third product, and HU0003's label is that product's barcode.
/// </summary>
[Collection("Server")]
public class ScanningTests
{
    /// <summary>
    /// This is the seeded supplier id that is passed with goods-in scans.
    /// </summary>
    private static readonly Guid GranjaDoNorte = Guid.Parse("00000008-0000-4000-8000-000000000001");
    private readonly ServerFixture _server;

    public ScanningTests(ServerFixture server)
    {
        _server = server;
        server.Use();
    }

    private async Task<BarcodeProcessor> Processor()
    {
        var processor = _server.Services.GetRequiredService<BarcodeProcessor>();
        // The encoder is initialized before any scan, as in GS1Tests.
        await processor.InitializeGs1EncoderAsync();
        return processor;
    }

    [Fact]
    public async Task J15_goods_in_tries_supplier_gtin_then_supplier_reference_barcode_and_reference()
    {
        var processor = await Processor();

        // Text that starts with ^ is read as GS1 here: AI 01 gives the GTIN and AI 10 gives the
        // lot L1.
        var gs1 = await processor.ProcessBarcode_Product("^010560111100001610L1", GranjaDoNorte);
        // Without a supplier, the same GS1 text is still recognised but finds no product, so the
        // GTIN match is tied to the supplier.
        var gs1WithoutSupplier = await processor.ProcessBarcode_Product("^010560111100001610L1", null);
        // By the seed overlap, this barcode of OVL12 is also the supplier's reference for OVM12.
        // The supplier reference is tried first, so the result is OVM12.
        var supplierReference = await processor.ProcessBarcode_Product("5601234000023", GranjaDoNorte);
        var barcode = await processor.ProcessBarcode_Product("5601234000016", GranjaDoNorte);
        // OVL12 matches as a product reference only after the barcode lookups find nothing.
        var reference = await processor.ProcessBarcode_Product("OVL12", GranjaDoNorte);
        var unknown = await processor.ProcessBarcode_Product("NADA-123", GranjaDoNorte);

        Assert.Equal((BarcodeType.GS1, "OVM12", "L1"), (gs1.BarcodeType, gs1.Product?.Reference, gs1.Gs1Data?.BatchOrLot));
        Assert.Equal((BarcodeType.GS1, null), (gs1WithoutSupplier.BarcodeType, gs1WithoutSupplier.Product));
        Assert.Equal((BarcodeType.SupplierReference, "OVM12"), (supplierReference.BarcodeType, supplierReference.Product?.Reference));
        Assert.Equal((BarcodeType.ProductBarcode, "OVM12"), (barcode.BarcodeType, barcode.Product?.Reference));
        Assert.Equal((BarcodeType.ProductReference, "OVL12"), (reference.BarcodeType, reference.Product?.Reference));
        Assert.Equal((BarcodeType.Unknown, null), (unknown.BarcodeType, unknown.Product));
        // A whitespace-only code is rejected with ArgumentNullException instead of returning
        // Unknown.
        await Assert.ThrowsAsync<ArgumentNullException>(() => processor.ProcessBarcode_Product(" ", GranjaDoNorte));
    }

    [Fact]
    public async Task J15_goods_out_finds_packaging_gtin_and_skips_supplier_references()
    {
        var processor = await Processor();

        // With no supplier, the bracketed GS1 form still finds OVM12, through its packaging GTIN.
        var gs1 = await processor.ProcessBarcode_Product("(01)25601234000010");
        // The number that matched a supplier reference in goods in now matches OVL12's own
        // barcode, because supplier references are skipped.
        var barcode = await processor.ProcessBarcode_Product("5601234000023");
        var unknown = await processor.ProcessBarcode_Product("NADA-123");

        Assert.Equal((BarcodeType.GS1, "OVM12"), (gs1.BarcodeType, gs1.Product?.Reference));
        Assert.Equal((BarcodeType.ProductBarcode, "OVL12"), (barcode.BarcodeType, barcode.Product?.Reference));
        Assert.Equal(BarcodeType.Unknown, unknown.BarcodeType);
        // An empty string throws, just as whitespace does in goods in.
        await Assert.ThrowsAsync<ArgumentNullException>(() => processor.ProcessBarcode_Product(""));
    }

    [Fact]
    public async Task J15_handling_unit_label_wins_over_product_barcode_and_unknown_gives_null()
    {
        var processor = await Processor();

        // By the seed, this label is also the third product's barcode. The handling unit wins, and
        // no product is set.
        var label = await processor.ProcessBarcode_HandlingUnit("5601234000030");
        var barcode = await processor.ProcessBarcode_HandlingUnit("5601234000016");
        var reference = await processor.ProcessBarcode_HandlingUnit("OVL12");

        Assert.Equal((BarcodeType.HandlingUnit, "HU0003", null), (label.BarcodeType, label.HandlingUnit?.Code, label.Product));
        Assert.Equal((BarcodeType.ProductBarcode, "OVM12"), (barcode.BarcodeType, barcode.Product?.Reference));
        Assert.Equal((BarcodeType.ProductReference, "OVL12"), (reference.BarcodeType, reference.Product?.Reference));
        // An unknown code returns null here, unlike ProcessBarcode_Product, which returns a result
        // of type Unknown.
        Assert.Null(await processor.ProcessBarcode_HandlingUnit("NADA-123"));
    }
}
