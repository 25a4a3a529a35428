/*
 * Two infeed kinds: Accumulator is 0 and the default, Loader is 1.
 */
namespace Shared.Data.Enums;

public enum InfeedTypeCode
{
    Accumulator,
    Loader
}
