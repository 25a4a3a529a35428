namespace Shared.Data.Entities;

public class User : BaseDbEntity
{
    private string? _username;
    private string? _pinCode;

    public string? Username { get => _username; set => SetProperty(ref _username, value); }
    public string? PinCode { get => _pinCode; set => SetProperty(ref _pinCode, value); }
}
