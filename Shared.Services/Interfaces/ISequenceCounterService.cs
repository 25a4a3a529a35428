/*
 * Supplies the next LPN number for a series, destination location and date. It also supplies the
 * next SSCC number for a GS1 prefix and extension digit, both as long.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ISequenceCounterService
    {
        Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date);
        Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit);
    }
}
