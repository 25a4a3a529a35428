/*
 * Enum with no members; only casts or the default 0 produce values.
 */
namespace Shared.Data.Enums;

public enum CustomerAddressTypeCode
{
}
