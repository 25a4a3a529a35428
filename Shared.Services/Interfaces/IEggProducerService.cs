/*
 * Lists egg producers, optionally narrowed by an EggProducerFilter that defaults to null.
 */
using Data.Entities.Models;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface IEggProducerService
    {
        Task<List<EggProducer>> GetAllAsync(EggProducerFilter? filter = null);
    }
}
