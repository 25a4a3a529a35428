/*
 * Two carrier kinds: Internal is 0 and the default, External is 1.
 */
namespace Shared.Data.Enums;

public enum CarrierTypeCode
{
    Internal,
    External
}
