/*
 * Closed set of egg producer kinds, each pairing a code with a name and a flag for use in pack
 * specs. EggProducer turns its stored code into one of these instances through FromCode.
 */
using Shared.Data.Enums;

namespace Shared.Data.ValueObjects;

public sealed record EggProducerType
{
    #region Properties

    /// <summary>
    /// nameof gives the field name, so Name is "Internal" or "External"; only Internal allows
    /// pack-spec use.
    /// </summary>
    public static readonly EggProducerType Internal = new(EggProducerTypeCode.Internal, nameof(Internal), true);
    public static readonly EggProducerType External = new(EggProducerTypeCode.External, nameof(External), false);

    private static readonly List<EggProducerType> _all =
    [
        Internal,
        External
    ];

    public EggProducerTypeCode Code { get; }
    public string Name { get; }
    public bool CanBeUsedInPackSpec { get; }
    #endregion

    #region Constructors
    private EggProducerType(EggProducerTypeCode eggProducerTypeCode, string displayName, bool canBeUsedInPackSpec)
    {
        Code = eggProducerTypeCode;
        Name = displayName;
        CanBeUsedInPackSpec = canBeUsedInPackSpec;
    }
    #endregion

    #region Static
    /// <summary>
    /// Single throws InvalidOperationException when no entry in _all has the code.
    /// </summary>
    public static EggProducerType FromCode(EggProducerTypeCode code) => _all.Single(t => t.Code == code);
    #endregion
}
