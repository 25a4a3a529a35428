/*
 * Status of stock; this enum declares no named members.
 */
namespace Data.Entities.Enums;

public enum StockStatus
{
}
