/*
 * Kind of stock movement; this enum declares no named members.
 */
namespace Data.Entities.Enums;

public enum StockMovementType
{
}
