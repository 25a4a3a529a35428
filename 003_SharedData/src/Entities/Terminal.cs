namespace Shared.Data.Entities;

public class Terminal : BaseDbEntity
{
    private string? _code;
    private string? _name;
    private Guid? _terminalTypeId;
    private Guid? _locationId;
    private TerminalType? _terminalType;
    private Location? _location;

    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public Guid? TerminalTypeId { get => _terminalTypeId; set => SetProperty(ref _terminalTypeId, value); }
    public Guid? LocationId { get => _locationId; set => SetProperty(ref _locationId, value); }
    public TerminalType? TerminalType { get => _terminalType; set => SetProperty(ref _terminalType, value); }
    public Location? Location { get => _location; set => SetProperty(ref _location, value); }
}
