/*
 * Nine operation kinds numbered 0 to 8 in order; Incoming is the default.
 */
namespace Shared.Data.Enums;

public enum OperationTypeCode
{
    Incoming,
    Outgoing,
    Internal,
    External,
    Hatchery,
    Adjustment,
    Production,
    ProductionIn,
    ProductionOut
}
