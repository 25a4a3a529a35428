/*
 * Supplies the next lot sequence number for an optional series, an optional location, and a
 * production date.
 */
namespace Shared.Interfaces
{
    public interface ILotSequenceCounterService
    {
        Task<int> GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate);
    }
}
