/*
 * Turns stored documents into print data and sends it, with the company record, to a report
 * manager for printing. There are three jobs: a full document print with optional QR code parts,
 * pallet labels for the document's destination handling units, and package labels built from a DTO
 * the caller passes in. Document prints and pallet labels both load the document with a fixed set
 * of related entities, flatten it through MakeDocumentPrintDto, and then pass named IEnumerable
 * parameters to IReportManager.Print. The report manager is resolved from ServiceLocator on each
 * call, while the other services come in through the constructor.
 */
using Reporting.Interfaces;
using Shared.Common.Dtos;
using Shared.Common.Dtos.Print;
using Shared.Data.Entities;
using Shared.Interfaces;
using Shared.DI.Infrastructure;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;


namespace Shared.Client.Services;


public class DocumentPrintingService {
    private readonly ICompanyService _companyService;
    private readonly IDocumentService _documentService;
    private readonly IReportFileService _reportFileService;

    public DocumentPrintingService(ICompanyService companyService, IDocumentService documentService, IReportFileService reportFileService) {
        _companyService = companyService;
        _documentService = documentService;
        _reportFileService = reportFileService;
    }

    /// <summary>
    /// The include paths name the navigations that MakeDocumentPrintDto reads: lines with product,
    /// packaging and UOM, plus allocations with their destination handling unit and lot/trade lot.
    /// </summary>
    private async Task<Document> FindDocument(Guid documentId) {
        string[] includes = new string[] {
         "Customer", "Supplier",
         "DeliveryCustomerAddress", "DeliveryCustomerAddress.Country",
         "DestinationLocation",
         "DocumentLines", "DocumentLines.Product", "DocumentLines.UOM", "DocumentLines.Product", "DocumentLines.Product.EggProductionSystem", "DocumentLines.Product.EggGrade", "DocumentLines.ProductPackaging", "DocumentLines.DocumentLineAllocations", "DocumentLines.DocumentLineAllocations.DestinationHandlingUnit", "DocumentLines.DocumentLineAllocations.Product", "DocumentLines.DocumentLineAllocations.Lot", "DocumentLines.DocumentLineAllocations.Lot.TradeLot", "DocumentLines.DocumentLineAllocations.UOM",
         "DocumentStatus", "DocumentType", "Driver",
         "OriginLocation", "OriginLocation.Parent",
         "Vehicle"
        };

        // The result can be null, so both public callers check it and throw.
        return await _documentService.GetByIdAsync(documentId, includes);
    }

    /// <summary>
    /// This changes the entity it receives by replacing null DocumentLines and allocation
    /// collections with empty lists, so the loops below run zero times instead of failing.
    /// DocumentStatus must be loaded, because its Code is read without a null check.
    /// </summary>
    private DocumentPrintDto MakeDocumentPrintDto(Document document) {
        if (document.DocumentLines == null) {
            document.DocumentLines = new List<DocumentLine>();
        }

        // Origin, destination, driver, vehicle and carrier come from fields stored on the document
        // itself. Only customer/supplier codes, VAT numbers and the delivery address go through
        // navigations. For the delivery address, Country must be present whenever the address is.
        DocumentPrintDto documentDto = new DocumentPrintDto() {
            DocumentTypeCode = document.DocumentType?.Code ?? string.Empty,
            SeriesCode = document.SeriesCode,
            Number = document.Number,
            DocumentStatusCode = document.DocumentStatus.Code,
            Date = document.Date,
            DispatchDate = document.DispatchDate,
            Barcode = document.Barcode,
            SupplierDocumentReference = document.SupplierDocumentReference,
            CustomerDocumentReference = document.CustomerDocumentReference,

            OriginLocation = new LocationPrintDto {
                Name = document.OriginLocationName,
                Address = new AddressPrintDto {
                    Street = document.OriginLocationAddress,
                    City = document.OriginLocationCity,
                    PostalCode = document.OriginLocationPostalCode,
                    CountryName = document.OriginLocationCountryName
                },
            },

            DestinationLocation = new LocationPrintDto {
                Name = document.DestinationLocationName,
                Address = new AddressPrintDto {
                    Street = document.DestinationLocationAddress,
                    City = document.DestinationLocationCity,
                    PostalCode = document.DestinationLocationPostalCode,
                    CountryName = document.DestinationLocationCountryName
                },
            },

            Customer = new CustomerPrintDto {
                Code = document.Customer?.Code ?? string.Empty,
                Name = document.CustomerName,
                VatNumber = document.Customer?.VatNumber ?? string.Empty
            },

            Supplier = new SupplierPrintDto {
                Code = document.Supplier?.Code ?? string.Empty,
                Name = document.SupplierName,
                VatNumber = document.Supplier?.VatNumber ?? string.Empty
            },


            DeliveryAddress = new AddressPrintDto {
                Street = document.DeliveryCustomerAddress?.Address ?? string.Empty,
                City = document.DeliveryCustomerAddress?.City ?? string.Empty,
                PostalCode = document.DeliveryCustomerAddress?.PostalCode ?? string.Empty,
                CountryName = document.DeliveryCustomerAddress?.Country.Name ?? string.Empty
            },
            Driver = new DriverPrintDto {
                Name = document.DriverName
            },
            Vehicle = new VehiclePrintDto {
                Model = document.VehicleModel,
                LicensePlate = document.VehicleLicensePlate
            },

            Carrier = new CarrierPrintDto {
                Code = string.Empty,
                Name = document.CarrierName,
                VatNumber = string.Empty
            },

            DocumentLines = new List<DocumentLinePrintDto>(),
            HandlingUnits = new List<HandlingUnitPrintDto>()

        };

        // Handling units are gathered across all lines and keyed by HandlingUnitIdentifier, so one
        // unit can hold products from several lines.
        var handlingUnitsPrint = new List<HandlingUnitPrintDto>();

        foreach (var line in document.DocumentLines) {

            if (line.DocumentLineAllocations == null) {
                line.DocumentLineAllocations = new List<DocumentLineAllocation>();
            }

            foreach (var allocation in line.DocumentLineAllocations) {
                // Allocations without a destination handling unit add nothing here, so they never
                // appear on pallet labels.
                if (allocation.DestinationHandlingUnit != null) {

                    // Verificar se já existe no destino
                    if (!handlingUnitsPrint.Any(f => f.HandlingUnitIdentifier == allocation.DestinationHandlingUnit.HandlingUnitIdentifier)) {
                        // Aqui cria o que está no destino
                        handlingUnitsPrint.Add(new HandlingUnitPrintDto {
                            HandlingUnitIdentifier = allocation.DestinationHandlingUnit.HandlingUnitIdentifier,
                            SeriesCode = allocation.DestinationHandlingUnit.SeriesCode,
                            HandlingUnitProducts = new List<HandlingUnitProductPrintDto>(),
                            OriginDocument = documentDto
                        });

                    }

                    // Each allocation becomes one product entry on its unit. ContainedQuantity is
                    // the allocation quantity times the packaging quantity: for example, 3
                    // packages of 30 gives 90. With no packaging it gives 0. OriginDocument points
                    // back to documentDto, whose HandlingUnits later holds these same units, so
                    // the object graph is circular.
                    handlingUnitsPrint.First(f => f.HandlingUnitIdentifier == allocation.DestinationHandlingUnit.HandlingUnitIdentifier).HandlingUnitProducts.Add(new HandlingUnitProductPrintDto {
                        Product = new ProductPrintDto {
                            Reference = line.Product?.Reference ?? string.Empty,
                            Name = line.Product?.Name ?? string.Empty,
                            Barcode = string.Empty,
                        },
                        ProductPackaging = new ProductPackagingPrintDto {
                            Name = line.ProductPackaging?.Name ?? string.Empty,
                            Quantity = line.ProductPackaging?.Quantity ?? 0,
                            Gtin = line.ProductPackaging?.GTIN ?? string.Empty,
                            AltReference = line.ProductPackaging?.AltReference ?? string.Empty
                        },
                        Quantity = allocation.Quantity,
                        ContainedQuantity = allocation.Quantity * (line.ProductPackaging?.Quantity ?? 0),
                        Uom = new UomPrintDto {
                            Name = allocation.UOMName,
                            Abbreviation = allocation.UOMAbbreviation,
                            Factor = allocation.UOMFactor,
                        },
                        Lot = new LotPrintDto {
                            Code = allocation.Lot?.Code ?? string.Empty,
                            TradeLotCode = allocation.Lot?.TradeLot?.Code ?? string.Empty,
                            LayDate = allocation.Lot?.LayDate,
                            EggProducerCode = allocation.Lot?.EggProducerCode ?? string.Empty,
                            BestBeforeDate = allocation.Lot?.BestBeforeDate
                        }
                    });
                }
            }
        }

        // Line numbers are 1-based positions in DocumentLines, so the third line prints as 3. The
        // UOM here comes from the line, while handling-unit products use the allocation's stored
        // UOM name, abbreviation and factor.
        documentDto.DocumentLines = document.DocumentLines.Select(line => new DocumentLinePrintDto {
            Line = document.DocumentLines.IndexOf(line) + 1,

            Product = new ProductPrintDto {
                Reference = line.Product?.Reference ?? string.Empty,
                Name = line.Product?.Name ?? string.Empty,
                Barcode = string.Empty
            },

            Quantity = line.Quantity,

            ProductPackaging = new ProductPackagingPrintDto {
                Name = line.ProductPackaging?.Name ?? string.Empty,
                Quantity = line.ProductPackaging?.Quantity ?? 0,
                Gtin = line.ProductPackaging?.GTIN ?? string.Empty,
                AltReference = line.ProductPackaging?.AltReference ?? string.Empty
            },

            Uom = new UomPrintDto {
                Name = line.UOM?.Name ?? string.Empty,
                Abbreviation = line.UOM?.Abbreviation ?? string.Empty,
                Factor = line.UOM?.Factor ?? 0
            },

            PriceUnit = line.PriceUnit,
            UnitPriceWithoutVat = line.UnitPriceWithoutVat,
            DiscountAmount = line.DiscountAmount,
            DiscountPercentage = line.DiscountPercentage,
            DiscountTotal = line.DiscountTotal,
            DiscountValue = line.DiscountValue,
            LineTotalWithoutVat = line.LineTotalWithoutVat,
            LineTotalWithVat = line.LineTotalWithVat,
            VatValue = line.VatValue,
            VatPercentage = line.VatPercentage,

        })
        .ToList();

        // This is assigned after the loops so that the units collected above, including those with
        // empty product lists, replace the empty list set in the initializer.
        documentDto.HandlingUnits = handlingUnitsPrint;

        return documentDto;
    }

    /// <summary>
    /// Order of work: load the document, load the report file (both throw when missing), then the
    /// company, the optional QR parts and the DTO. A missing document or report stops the call
    /// before anything is sent to the printer.
    /// </summary>
    public async Task PrintDocument(Guid documentId, string reportId, bool printQR, string printer, int numCopies) {
        var document = await FindDocument(documentId);
        if (document == null) {
            throw new Exception("Documento não encontrado");
        }

        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);
        if (reportFile == null) {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        // This is resolved at call time through ServiceLocator instead of the constructor.
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

        // The null-forgiving operators only silence compiler warnings. A null company is not
        // checked and would be wrapped into the Company array as is.
        var company = await _companyService.GetAsync()!;

        // When printQR is false, an empty array still fills the "QRCodes" parameter.
        QR.QRCodePart[] qrCodeParts = new QR.QRCodePart[] { };

        if (printQR) {
            var qrCodeService = new QR.DocumentQRService();
            // The QR payload is built from the document and its related documents, loaded with
            // only DocumentLines included, and split into parts by the QR service.
            var documents = await _documentService.GetDocumentWithRelatedList(documentId, new string[] { "DocumentLines"});
            qrCodeParts = qrCodeService.SerializeDocuments(documents).GetParts().ToArray();
        }

        var documentDto = MakeDocumentPrintDto(document);

        // Every parameter must be an IEnumerable, so single objects are wrapped in one-element
        // arrays.
        var parameters = new Dictionary<string, IEnumerable>();

        parameters.Add("Company", new Company[] { company! });
        parameters.Add("Document", new DocumentPrintDto[] { documentDto });
        parameters.Add("QRCodes", qrCodeParts);

        await reportManager.Print(reportFile, printer, numCopies, parameters);
    }

    //Método para imprimir apenas Pallet Labels
    public async Task PrintPalletLabel(Guid documentId, string reportId, string printer, int numCopies, List<string>? handlingUnitIdentifiers = null ) {
        // This uses the same loading and flattening as PrintDocument, but only the handling units
        // are sent to the report.
        var document = await FindDocument(documentId);
        if (document == null) {
            throw new Exception("Documento não encontrado");
        }

        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);
        if (reportFile == null) {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        var documentDto = MakeDocumentPrintDto(document);

        // The units are copied into a new list so that the filtering below does not touch
        // documentDto.HandlingUnits.
        List<HandlingUnitPrintDto> handlingUnitPrintList = new List<HandlingUnitPrintDto>();

        //Criar lista de HUs apenas para esta label de pallet
        foreach (var handlingUnitPrintItem in documentDto.HandlingUnits) {
            handlingUnitPrintList.Add(handlingUnitPrintItem);
        }

        if (handlingUnitIdentifiers != null ) {
            // A null filter keeps every unit. A non-empty filter keeps matching identifiers in
            // document order; for example, ["B","A"] against units A,B,C yields A,B. An empty list
            // keeps nothing.
            handlingUnitPrintList = handlingUnitPrintList.Where(hup => handlingUnitIdentifiers.Contains(hup.HandlingUnitIdentifier)).ToList();
        }

        // Verificar se existe lista de HUs
        if (handlingUnitPrintList.Any()) {
            // When no unit is left, the method returns without printing and without an error, and
            // the company is never fetched.
            var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

            var company = await _companyService.GetAsync()!;

            var parameters = new Dictionary<string, IEnumerable>();

            parameters.Add("Company", new Company[] { company! });
            parameters.Add("PalletLabel", handlingUnitPrintList);

            await reportManager.Print(reportFile, printer, numCopies, parameters);
        }


    }

    //Método para imprimir apenas Package Labels
    public async Task PrintPackageLabel(string reportId, PackagingLabelDto packagingLabel, string printer, int numCopies) {

        //Buscar relatório
        var reportFile = await _reportFileService.FindByIdAsync(reportId, true);
        // No document is loaded for package labels; the report file is the only lookup that can
        // throw.
        if (reportFile == null) {
            throw new Exception($"Relatório {reportId} não encontrado");
        }

        //Imprimir
        var reportManager = ServiceLocator.GetRequiredService<IReportManager>();

        var company = await _companyService.GetAsync()!;

        var parameters = new Dictionary<string, IEnumerable>();

        parameters.Add("Company", new Company[] { company! });
        // The caller's label DTO is passed to the report unchanged, as a one-element array.
        parameters.Add("PackagingLabel", new PackagingLabelDto[] {packagingLabel});

        await reportManager.Print(reportFile, printer, numCopies, parameters);

    }

}
