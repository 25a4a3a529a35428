namespace Shared.Data.Entities;

public class EggGraderProductionSystemMapping : BaseDbEntity
{
    private Guid? _eggGraderId;

    public Guid? EggGraderId { get => _eggGraderId; set => SetProperty(ref _eggGraderId, value); }
}
