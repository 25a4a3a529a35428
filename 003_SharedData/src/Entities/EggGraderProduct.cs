namespace Shared.Data.Entities;

public class EggGraderProduct : BaseDbEntity
{
    private Guid? _eggGraderId;
    private byte[]? _picture;

    public Guid? EggGraderId { get => _eggGraderId; set => SetProperty(ref _eggGraderId, value); }
    public byte[]? Picture { get => _picture; set => SetProperty(ref _picture, value); }
}
