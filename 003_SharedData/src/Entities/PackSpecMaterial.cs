namespace Shared.Data.Entities;

public class PackSpecMaterial : BaseDbEntity
{
    private Guid? _packSpecId;

    public Guid? PackSpecId { get => _packSpecId; set => SetProperty(ref _packSpecId, value); }
}
