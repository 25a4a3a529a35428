namespace Shared.Data.Entities;

public class EggProductionSystem : BaseDbEntity
{
    private string? _name;
    private string? _code;

    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    /// <summary>
    /// The digit that opens the egg producer codes of this production system.
    /// </summary>
    public string? Code { get => _code; set => SetProperty(ref _code, value); }
}
