namespace Shared.Data.Entities;

public class HandlingUnit : BaseDbEntity
{
    private Guid? _seriesId;
    private string? _seriesCode;
    private int _number;
    private string? _code;
    private string? _handlingUnitIdentifier;
    private string? _labelCode;
    private Series? _series;

    public Guid? SeriesId { get => _seriesId; set => SetProperty(ref _seriesId, value); }
    public string? SeriesCode { get => _seriesCode; set => SetProperty(ref _seriesCode, value); }
    public int Number { get => _number; set => SetProperty(ref _number, value); }
    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public string? HandlingUnitIdentifier { get => _handlingUnitIdentifier; set => SetProperty(ref _handlingUnitIdentifier, value); }
    public string? LabelCode { get => _labelCode; set => SetProperty(ref _labelCode, value); }
    public Series? Series { get => _series; set => SetProperty(ref _series, value); }
}
