namespace Shared.Data.Entities;

public class Vehicle : BaseDbEntity
{
    private string? _licensePlate;

    public string? LicensePlate { get => _licensePlate; set => SetProperty(ref _licensePlate, value); }
}
