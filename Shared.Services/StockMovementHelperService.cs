/*
 * Builds a stock movement document that moves one stock level's whole contents from its current
 * location to a given destination. CreateBasicDocumentAsync loads every document type, status and
 * type-status mapping, then picks the type by name and the final status through its mapping. It
 * copies the stock level into one document line holding one allocation.
 */
using Shared.Data.Entities;
using Shared.Data.Models;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Shared.Services
{
    public class StockMovementHelperService
    {
        private readonly IDocumentStatusService _documentStatusService;
        private readonly IDocumentTypeDocumentStatusMappingService _documentTypeDocumentStatusMappingService;
        private readonly IDocumentTypeService _documentTypeService;

        public StockMovementHelperService(IDocumentStatusService documentStatusService, IDocumentTypeDocumentStatusMappingService documentTypeDocumentStatusMappingService, IDocumentTypeService documentTypeService)
        {
            _documentStatusService = documentStatusService;
            _documentTypeDocumentStatusMappingService = documentTypeDocumentStatusMappingService;
            _documentTypeService = documentTypeService;
        }

        /// <summary>
        /// stockLevel supplies the origin location, product, quantity, unit, lot and handling unit.
        /// series and destinationLocation are attached as given.
        /// </summary>
        public async Task<Document> CreateBasicDocumentAsync(Series series, StockLevel stockLevel, Location destinationLocation)
        {
            var documentTypes = await _documentTypeService.GetAllAsync();
            // FirstOrDefault leaves DocumentType null when no type has this name. The status
            // lookup below instead throws if nothing matches.
            var msDocumentType = documentTypes
                .FirstOrDefault(x => x.Name == "Stock movement");

            // Statuses and mappings are loaded in full and filtered in memory, so each call reads
            // all of them.
            var documentStatuses = await _documentStatusService.GetAllAsync();
            var documentTypeDocumentStatusMappings = await _documentTypeDocumentStatusMappingService.GetAllAsync();

            // The final status is the one whose mapping allows neither cancel nor edit. The first
            // such mapping wins, and First throws if none exists.
            var finalDocumentStatusMapping = documentTypeDocumentStatusMappings
                .First(x => x.DocumentType!.Name == "Stock movement"
                && x.AllowCancel == false
                && x.AllowEdit == false);

            // First throws if the chosen mapping points to a status id that is not in the loaded
            // list.
            var finalDocumentStatus = documentStatuses
                .First(x => x.Id == finalDocumentStatusMapping.DocumentStatusId);

            // Date is DateTime.Today, the local date with a zero time part.
            return new Document
            {
                DocumentType = msDocumentType,
                DocumentStatus = finalDocumentStatus,
                Series = series,
                Date = DateTime.Today,
                OriginLocation = stockLevel.Location,
                DestinationLocation = destinationLocation,
                DocumentLines = new List<DocumentLine>(1) {
                    new DocumentLine {
                        // The line and its allocation both carry the stock level's full quantity
                        // and unit, so nothing is left behind at the origin.
                        Product = stockLevel.Product,
                        Quantity = stockLevel.Quantity,
                        UOM = stockLevel.UOM,
                        DocumentLineAllocations = new List<DocumentLineAllocation>(1) {
                            new DocumentLineAllocation {
                                // Origin and destination handling units are the same, so the
                                // handling unit moves with the goods.
                                Product = stockLevel.Product,
                                Quantity = stockLevel.Quantity,
                                UOM = stockLevel.UOM,
                                OriginLocation = stockLevel.Location,
                                DestinationLocation = destinationLocation,
                                Lot = stockLevel.Lot,
                                OriginHandlingUnit = stockLevel.HandlingUnit,
                                DestinationHandlingUnit = stockLevel.HandlingUnit
                            }
                        }
                    }
                }
            };
        }
    }
}
