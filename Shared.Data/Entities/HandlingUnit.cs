/*
 * Handling unit record with a series code, an int Number that reads 0 until set, a Code, an
 * identifier string and a Series object. SeriesCode and Series are separate values that these
 * setters do not keep in step.
 */
namespace Shared.Data.Entities;

public class HandlingUnit : BaseDbEntity
{
    private string? _seriesCode;
    private int _number;
    private string? _code;
    private string? _handlingUnitIdentifier;
    private Series? _series;

    public string? SeriesCode { get => _seriesCode; set => SetProperty(ref _seriesCode, value); }
    public int Number { get => _number; set => SetProperty(ref _number, value); }
    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public string? HandlingUnitIdentifier { get => _handlingUnitIdentifier; set => SetProperty(ref _handlingUnitIdentifier, value); }
    public Series? Series { get => _series; set => SetProperty(ref _series, value); }
}
