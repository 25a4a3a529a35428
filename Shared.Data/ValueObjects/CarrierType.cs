/*
 * Closed set of carrier kinds, each pairing a CarrierTypeCode with a display name, looked up by
 * code through From.
 */
using Shared.Data.Enums;

namespace Shared.Data.ValueObjects;

public sealed record CarrierType
{
    #region Properties

    public static readonly CarrierType Internal = new(CarrierTypeCode.Internal, "Internal");
    public static readonly CarrierType External = new(CarrierTypeCode.External, "External");

    private static readonly List<CarrierType> _all =
    [
        Internal,
        External
    ];

    public CarrierTypeCode Code { get; }
    public string Name { get; }
    #endregion

    #region Constructors
    private CarrierType(CarrierTypeCode carrierTypeCode, string displayName)
    {
        Code = carrierTypeCode;
        Name = displayName;
    }
    #endregion

    #region Static
    /// <summary>
    /// Single throws InvalidOperationException when no entry in _all has the code, so a code must
    /// be one of Internal or External.
    /// </summary>
    public static CarrierType From(CarrierTypeCode code) => _all.Single(t => t.Code == code);
    #endregion
}
