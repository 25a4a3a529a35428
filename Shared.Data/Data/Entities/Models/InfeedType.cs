/*
 * Fixed set of infeed kinds, each pairing an InfeedTypeCode with a display name.
 */
using Shared.Data.Enums;

namespace Data.Entities.Models;

public class InfeedType
{
    #region Properties

    public InfeedTypeCode Code { get; }
    public string Name { get; }

    #endregion

    #region Constructors

    /// <summary>
    /// Private, so the static Accumulator and Loader fields are the only instances this class
    /// creates.
    /// </summary>
    private InfeedType(InfeedTypeCode infeedTypeCode, string displayName)
    {
        Code = infeedTypeCode;
        Name = displayName;
    }

    #endregion

    #region Static

    public static readonly InfeedType Accumulator = new(InfeedTypeCode.Accumulator, "Accumulator");
    public static readonly InfeedType Loader = new(InfeedTypeCode.Loader, "Loader");

    private static readonly List<InfeedType> _all =
    [
        Accumulator,
        Loader
    ];

    #endregion
}
