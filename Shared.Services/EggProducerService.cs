/*
 * Merges two sources into one egg producer list: egg-producing locations that have a parent become
 * internal producers, and the laying houses of all suppliers become external ones. Each producer
 * is linked to the production system whose code begins its own code. Producers whose codes
 * EggProducerCodeValidator rejects are then dropped, and an optional production system id narrows
 * the rest.
 */
using Data.Entities.Models;
using Shared.Common.Validators;
using Shared.Data.Enums;
using Shared.Data.Filters;
using Shared.Interfaces;

namespace Shared.Services
{
    public class EggProducerService : IEggProducerService
    {
        private readonly IEggProductionSystemService _eggProductionSystemService;
        private readonly ILocationService _locationService;
        private readonly ISupplierService _supplierService;

        public EggProducerService(IEggProductionSystemService eggProductionSystemService, ILocationService locationService, ISupplierService supplierService)
        {
            _eggProductionSystemService = eggProductionSystemService;
            _locationService = locationService;
            _supplierService = supplierService;
        }

        public async Task<List<EggProducer>> GetAllAsync(EggProducerFilter? filter = null)
        {
            // A missing filter means no constraints, so both producer types are returned.
            if (filter is null)
                filter = new EggProducerFilter();

            var eggProductionSystems = await _eggProductionSystemService.GetAllAsync();

            IEnumerable<EggProducer> locationEggProducers = [];
            if (filter.EggProducerTypeCode is null || filter.EggProducerTypeCode is EggProducerTypeCode.Internal)
            {
                var locations = await _locationService.GetAllAsync(new LocationFilter
                {
                    Ids = filter.LocationIds,
                    ProducesEggs = true
                }, [nameof(Shared.Data.Entities.Location.Parent)]);

                // Locations without a parent are skipped because the display name combines parent
                // and location names, e.g. parent "Farm A" and location "House 2" give "Farm A
                // House 2".
                locations = locations.Where(x => x.Parent is not null).ToList();
                // When several system codes prefix one producer code, the first in list order
                // wins, e.g. codes "1" and "12" both match "123".
                locationEggProducers = locations.Select(x => new EggProducer
                {
                    Code = x.EggProducerCode ?? string.Empty,
                    // The code's first digit names the production system.
                    EggProductionSystem = eggProductionSystems.FirstOrDefault(p => p.Code != null && x.EggProducerCode?.StartsWith(p.Code) == true)!,
                    Location = x,
                    EggProducerTypeCode = EggProducerTypeCode.Internal,
                    LocationName = $"{x.Parent!.Name} {x.Name}"
                });
            }

            IEnumerable<EggProducer> supplierEggProducers = [];
            if (filter.EggProducerTypeCode is null || filter.EggProducerTypeCode is EggProducerTypeCode.External)
            {
                // Suppliers are fetched unfiltered, because LocationIds restrict internal
                // producers only.
                var suppliers = await _supplierService.GetAllAsync(null, [nameof(Shared.Data.Entities.Supplier.SupplierLayingHouses)]);

                var supplierLayingHouses = suppliers.SelectMany(x => x.SupplierLayingHouses).ToList();
                supplierEggProducers = supplierLayingHouses.Select(x => new EggProducer
                {
                    EggProductionSystem = eggProductionSystems.FirstOrDefault(p => p.Code != null && x.Code?.StartsWith(p.Code) == true)!,
                    Code = x.Code ?? string.Empty,
                    Supplier = suppliers.First(s => s.Id == x.SupplierId),
                    EggProducerTypeCode = EggProducerTypeCode.External,
                    LocationName = x.Name
                });
            }

            // Validation runs after the merge, so one code rule applies to both types.
            var eggProducerCodeValidator = new EggProducerCodeValidator();
            IEnumerable<EggProducer> results = locationEggProducers
                .Concat(supplierEggProducers)
                .Where(x => eggProducerCodeValidator.Validate(x.Code).IsValid);

            if (filter.EggProductionSystemId is not null)
            {
                // The result is discarded: First throws InvalidOperationException for an unknown
                // id, so such a filter fails rather than returning an empty list.
                eggProductionSystems.First(x => x.Id == filter.EggProductionSystemId);
                results = results.Where(x => x.EggProductionSystem!.Id == filter.EggProductionSystemId);
            }

            // The Where chains are deferred, and ToList runs them once.
            return results.ToList();
        }
    }
}
