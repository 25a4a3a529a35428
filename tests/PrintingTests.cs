/*
 * Drives DocumentPrintingService, ProductPrintingService, the server's test HTTP endpoints and the
 * two reprint view models. It then reads the print jobs back as JSON files from a spool folder
 * that is set through REPORT_SPOOL_DIR. Each test instance has its own spool folder and removes it
 * in Dispose. Jobs reads the files in name order, so tests that print more than once compare the
 * jobs by position. Work that finishes later, such as prints requested by the server or lists that
 * a view model loads, is awaited by polling with Until.
 */
using System.Text.Json;
using MessagePack;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;
using Shared.Common.Dtos;
using Shared.Client.ViewModels;
using Shared.Data.Entities;
using Shared.QR.MessagePack.Models;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// Printing through the composed client against the stand-in's seed, into the spool of the stub
/// report manager: documents and labels (J6), server-requested prints (J7), the reprint dialogs
/// (J8, J9).
/// </summary>
[Collection("Server")]
public class PrintingTests : IDisposable
{
    /// <summary>
    /// These are the seeded documents that the assertions name: the shipping note, the order that
    /// is packed with it in its QR data, and a shipping note of the previous day in the cold store.
    /// </summary>
    private static readonly Guid ShippingNote = Guid.Parse("00000025-0000-4000-8000-000000000001");
    private static readonly Guid CustomerOrder = Guid.Parse("00000025-0000-4000-8000-000000000002");
    private static readonly DocumentType ShippingNoteType = new() { Id = Guid.Parse("00000019-0000-4000-8000-000000000003") };
    private static readonly Guid Warehouse = Guid.Parse("00000007-0000-4000-8000-000000000006"), ColdStore = Guid.Parse("00000007-0000-4000-8000-000000000007");
    private static readonly Guid ColdStoreShippingNote = Guid.Parse("00000025-0000-4000-8000-000000000005");
    /// <summary>
    /// Report ids are relative template paths in the form folder/name.frx.
    /// </summary>
    private const string DocumentReport = "document/Guia de remessa.frx", PalletReport = "pallet/Etiqueta de palete.frx";
    /// <summary>
    /// These are the pallet identifiers that the seeded handling units carry.
    /// </summary>
    private const string Pallet1 = "356012340000000017", Pallet2 = "356012340000000024", Pallet3 = "356012340000000031";

    private readonly ServerFixture _server;
    /// <summary>
    /// xUnit constructs the class once for each test, so each test has its own folder and sees only
    /// its own jobs.
    /// </summary>
    private readonly string _spool = Path.Combine(Path.GetTempPath(), $"spool-{Guid.NewGuid():N}");

    public PrintingTests(ServerFixture server)
    {
        _server = server;
        server.Use();
        // The environment variable applies to the whole process. Setting it in each constructor
        // points the spool at the current test's folder, and the Server collection keeps these
        // tests from running in parallel.
        Environment.SetEnvironmentVariable("REPORT_SPOOL_DIR", _spool);
    }

    public void Dispose()
    {
        // The folder may never be created when a test prints nothing.
        if (Directory.Exists(_spool))
            Directory.Delete(_spool, recursive: true);
    }

    private DocumentPrintingService Printing => _server.Services.GetRequiredService<DocumentPrintingService>();

    /// <summary>
    /// Jobs are returned sorted by file name. A missing folder means that there are no jobs yet,
    /// not an error.
    /// </summary>
    private List<JsonElement> Jobs() => Directory.Exists(_spool)
        ? Directory.GetFiles(_spool).Order().Select(f => JsonDocument.Parse(File.ReadAllText(f)).RootElement).ToList()
        : [];

    /// <summary>
    /// Polls every 50 ms and fails after about 10 seconds. The condition is checked before the
    /// first delay, so a condition that is already true returns at once.
    /// </summary>
    private static async Task Until(Func<bool> condition)
    {
        for (var waited = 0; !condition(); waited += 50)
        {
            Assert.True(waited < 10000, "timed out");
            await Task.Delay(50);
        }
    }

    /// <summary>
    /// Reads the HandlingUnitIdentifier of each row of a JSON array, in order.
    /// </summary>
    private static string[] Identifiers(JsonElement rows) =>
        rows.EnumerateArray().Select(r => r.GetProperty("HandlingUnitIdentifier").GetString()!).ToArray();

    [Fact]
    public async Task J6_document_prints_lines_pallets_and_qr_parts_of_it_and_its_related_document()
    {
        // Prints with QR data and 2 copies. The job must carry the report, printer P1 and the copy
        // count unchanged.
        await Printing.PrintDocument(ShippingNote, DocumentReport, printQR: true, "P1", 2);

        var job = Assert.Single(Jobs());
        Assert.Equal((DocumentReport, "P1", 2), (job.GetProperty("ReportId").GetString(), job.GetProperty("Printer").GetString(), job.GetProperty("Copies").GetInt32()));
        var sources = job.GetProperty("DataSources");
        Assert.Equal("509999990", sources.GetProperty("Company")[0].GetProperty("VatNumber").GetString());
        var document = sources.GetProperty("Document")[0];
        // The lines of the document come out in the order OVM12, then OVL12.
        Assert.Equal(["OVM12", "OVL12"], document.GetProperty("DocumentLines").EnumerateArray().Select(l => l.GetProperty("Product").GetProperty("Reference").GetString()));
        Assert.Equal([Pallet1, Pallet2], Identifiers(document.GetProperty("HandlingUnits")));
        // The pallet that both lines go to lists a product row for each.
        Assert.Equal(2, document.GetProperty("HandlingUnits")[1].GetProperty("HandlingUnitProducts").GetArrayLength());

        // The QR text is split into parts, each with an Index. Ordering the parts by Index and
        // concatenating them gives one Base64 string of a MessagePack DocumentCollectionMPModel,
        // which must hold both the note and its related order.
        var text = string.Concat(sources.GetProperty("QRCodes").EnumerateArray().OrderBy(p => p.GetProperty("Index").GetInt32()).Select(p => p.GetProperty("Text").GetString()));
        var packed = MessagePackSerializer.Deserialize<DocumentCollectionMPModel>(Convert.FromBase64String(text)).GetDocuments();
        Assert.Equal([ShippingNote, CustomerOrder], packed.Select(d => d.Id!.Value).Order());
    }

    [Fact]
    public async Task J6_pallet_labels_print_only_the_given_pallets_and_nothing_when_none_is_left()
    {
        // Only Pallet2 is asked for. The second call names an identifier that the document lacks
        // and leaves no job, so exactly one job exists.
        await Printing.PrintPalletLabel(ShippingNote, PalletReport, "P1", 1, [Pallet2]);
        await Printing.PrintPalletLabel(ShippingNote, PalletReport, "P1", 1, ["000000000000000000"]);

        var job = Assert.Single(Jobs());
        Assert.Equal([Pallet2], Identifiers(job.GetProperty("DataSources").GetProperty("PalletLabel")));
    }

    [Fact]
    public async Task J6_product_labels_print_the_given_products_and_a_package_label_its_product_row()
    {
        Guid[] products = [Guid.Parse("00000013-0000-4000-8000-000000000001"), Guid.Parse("00000013-0000-4000-8000-000000000003")];
        var box = new PackagingLabelDto { Product = new() { Reference = "OVM12" }, ProductPackaging = new() { Name = "Caixa 12" }, Quantity = 12, Lot = new() { Code = "L-1" } };

        // Product labels and the package label go to separate jobs. Each job is found below by the
        // data source it carries, not by its position.
        await _server.Services.GetRequiredService<ProductPrintingService>().PrintProductsAsync([.. products], "product/Etiqueta de produto.frx", "P2", 1);
        await Printing.PrintPackageLabel("package/Etiqueta de caixa.frx", box, "P2", 1);

        var rows = Jobs().Single(j => j.GetProperty("DataSources").TryGetProperty("ProductLabels", out _)).GetProperty("DataSources").GetProperty("ProductLabels");
        // The rows keep the order of the ids that were passed in.
        Assert.Equal(products, rows.EnumerateArray().Select(r => r.GetProperty("Id").GetGuid()));
        // The package label is printed from the given DTO, so its fields come back as they were
        // set, with Quantity as the decimal 12.
        var label = Jobs().Single(j => j.GetProperty("DataSources").TryGetProperty("PackagingLabel", out _)).GetProperty("DataSources").GetProperty("PackagingLabel")[0];
        Assert.Equal(("OVM12", "Caixa 12", 12m, "L-1"), (label.GetProperty("Product").GetProperty("Reference").GetString(),
            label.GetProperty("ProductPackaging").GetProperty("Name").GetString(), label.GetProperty("Quantity").GetDecimal(), label.GetProperty("Lot").GetProperty("Code").GetString()));
    }

    [Fact]
    public async Task J6_unknown_report_or_document_throws_and_prints_nothing()
    {
        // Both failures are plain Exception with Portuguese messages. ThrowsAsync<Exception>
        // requires that exact type, not a derived one.
        var report = await Assert.ThrowsAsync<Exception>(() => Printing.PrintDocument(ShippingNote, "document/none.frx", false, "P1", 1));
        var document = await Assert.ThrowsAsync<Exception>(() => Printing.PrintPalletLabel(Guid.NewGuid(), PalletReport, "P1", 1));

        Assert.Equal("Relatório document/none.frx não encontrado", report.Message);
        Assert.Equal("Documento não encontrado", document.Message);
        // Neither failing call may leave a job behind.
        Assert.Empty(Jobs());
    }

    [Fact]
    public async Task J7_print_requests_sent_to_the_terminal_land_in_the_spool()
    {
        // The endpoints are called over plain HTTP. Each one makes the server ask the terminal
        // with TerminalId to print.
        using var http = new HttpClient { BaseAddress = new Uri($"http://{_server.Host}:{_server.Port}") };
        // This is the shared part of the query. reportId is escaped separately because it holds a
        // slash and spaces.
        var query = $"terminalId={_server.TerminalId}&documentId={ShippingNote}&printer=P3&copies=1";

        (await http.PostAsync($"/test/print/document?{query}&reportId={Uri.EscapeDataString(DocumentReport)}", null)).EnsureSuccessStatusCode();
        // The job file may appear after the POST returns, so the test waits for it. Waiting
        // between the two requests also keeps the jobs in request order.
        await Until(() => Jobs().Count == 1);
        (await http.PostAsync($"/test/print/pallets?{query}&reportId={Uri.EscapeDataString(PalletReport)}&identifiers={Pallet1}", null)).EnsureSuccessStatusCode();
        await Until(() => Jobs().Count == 2);

        var jobs = Jobs();
        Assert.Equal(DocumentReport, jobs[0].GetProperty("ReportId").GetString());
        Assert.Equal("P3", jobs[0].GetProperty("Printer").GetString());
        Assert.Equal([Pallet1], Identifiers(jobs[1].GetProperty("DataSources").GetProperty("PalletLabel")));
    }

    [Fact]
    public async Task J8_dialog_lists_the_warehouses_and_choosing_one_and_a_date_lists_its_documents_of_the_type_and_print_spools_the_selected_one()
    {
        // The view model loads its warehouses by itself after construction, so the test polls for
        // them. P4 and the report id are the printer and report that the print uses.
        var dialog = new ReprintDocumentViewModel(ShippingNoteType, "P4", DocumentReport);

        await Until(() => dialog.Warehouses is not null);
        Assert.Equal([Warehouse, ColdStore], dialog.Warehouses.Select(w => w.Id!.Value));
        // Selecting a warehouse loads its documents of the given type for the selected date.
        dialog.SelectedWarehouse = dialog.Warehouses[0];
        await Until(() => dialog.Documents.Count > 0);
        dialog.SelectedDocument = Assert.Single(dialog.Documents);
        await dialog.PrintCommand.ExecuteAsync(null);

        Assert.Equal(ShippingNote, dialog.SelectedDocument.Id);
        var job = Assert.Single(Jobs());
        Assert.Equal(1, job.GetProperty("Copies").GetInt32());
        // This dialog prints one copy, and its QRCodes source is empty.
        Assert.Equal(0, job.GetProperty("DataSources").GetProperty("QRCodes").GetArrayLength());

        // The seed has no shipping note of yesterday in this warehouse, and one in the cold store.
        dialog.SelectedDate = DateTime.Today.AddDays(-1);
        // Changing the date reloads the list, and the empty list for yesterday confirms the
        // reload. Switching the warehouse then loads the cold-store note.
        await Until(() => dialog.Documents.Count == 0);
        dialog.SelectedWarehouse = dialog.Warehouses[1];
        await Until(() => dialog.Documents.Count > 0);
        Assert.Equal(ColdStoreShippingNote, Assert.Single(dialog.Documents).Id);
    }

    [Fact]
    public async Task J9_dialog_lists_the_warehouses_and_choosing_one_and_a_date_lists_its_pallets_and_print_spools_the_labels_of_the_units_document()
    {
        var dialog = new ReprintLabelsViewModel(ShippingNoteType, "P5", PalletReport);

        await Until(() => dialog.Warehouses is not null);
        Assert.Equal([Warehouse, ColdStore], dialog.Warehouses.Select(w => w.Id!.Value));
        dialog.SelectedWarehouse = dialog.Warehouses[0];
        await Until(() => dialog.HandlingUnits.Count == 2);
        // The list is ordered HU0002 then HU0001, so this picks HU0001. The job still holds the
        // labels of both pallets of that unit's document.
        dialog.SelectedHandlingUnit = dialog.HandlingUnits[1];
        await dialog.PrintCommand.ExecuteAsync(null);

        Assert.Equal(["HU0002", "HU0001"], dialog.HandlingUnits.Select(p => p.Value.Code));
        Assert.Equal([Pallet1, Pallet2], Identifiers(Assert.Single(Jobs()).GetProperty("DataSources").GetProperty("PalletLabel")));

        dialog.SelectedDate = DateTime.Today.AddDays(-1);
        // As in the document dialog, the empty list confirms the reload for yesterday before the
        // warehouse is switched.
        await Until(() => dialog.HandlingUnits.Count == 0);
        dialog.SelectedWarehouse = dialog.Warehouses[1];
        await Until(() => dialog.HandlingUnits.Count > 0);
        Assert.Equal("HU0003", Assert.Single(dialog.HandlingUnits).Value.Code);
    }
}
