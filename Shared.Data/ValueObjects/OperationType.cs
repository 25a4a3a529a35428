/*
 * Closed set of stock operation kinds, each pairing an OperationTypeCode with a display label and
 * a flag for use in pack specs. The private constructor limits the instances to the nine static
 * fields, which _all also collects.
 */
using Shared.Data.Enums;

namespace Shared.Data.ValueObjects;

public sealed record OperationType
{
    #region Properties

    /// <summary>
    /// Labels are short display texts, so Incoming shows as "In" and Outgoing as "Out" rather than
    /// their field names.
    /// </summary>
    public static readonly OperationType Incoming = new(OperationTypeCode.Incoming, "In", false);
    public static readonly OperationType Outgoing = new(OperationTypeCode.Outgoing, "Out", false);
    /// <summary>
    /// Internal, External and Hatchery are the only three kinds with CanBeUsedInPackSpec set to
    /// true.
    /// </summary>
    public static readonly OperationType Internal = new(OperationTypeCode.Internal, "Internal", true);
    public static readonly OperationType External = new(OperationTypeCode.External, "External", true);
    /// <summary>
    /// nameof(Hatchery) gives "Hatchery", the one label taken from its field name.
    /// </summary>
    public static readonly OperationType Hatchery = new(OperationTypeCode.Hatchery, nameof(Hatchery), true);
    public static readonly OperationType Adjustment = new(OperationTypeCode.Adjustment, "Adjustment", false);
    public static readonly OperationType Production = new(OperationTypeCode.Production, "Production", false);
    /// <summary>
    /// The production variants prefix the direction, so ProductionIn shows as "In - Production".
    /// </summary>
    public static readonly OperationType ProductionIn = new(OperationTypeCode.ProductionIn, "In - Production", false);
    public static readonly OperationType ProductionOut = new(OperationTypeCode.ProductionOut, "Out - Production", false);

    private static readonly List<OperationType> _all =
    [
        Incoming,
        Outgoing,
        Internal,
        External,
        Hatchery,
        Adjustment,
        Production,
        ProductionIn,
        ProductionOut
    ];

    public OperationTypeCode Code { get; }
    public string Name { get; }
    public bool CanBeUsedInPackSpec { get; }
    #endregion

    #region Constructors
    private OperationType(OperationTypeCode operationTypeCode, string displayName, bool canBeUsedInPackSpec)
    {
        Code = operationTypeCode;
        Name = displayName;
        CanBeUsedInPackSpec = canBeUsedInPackSpec;
    }

    #endregion

    #region Static

   #endregion
}
