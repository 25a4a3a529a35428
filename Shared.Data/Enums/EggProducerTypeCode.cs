/*
 * Two egg producer kinds: Internal is 0 and the default, External is 1.
 */
namespace Shared.Data.Enums;

public enum EggProducerTypeCode
{
    Internal,
    External
}
