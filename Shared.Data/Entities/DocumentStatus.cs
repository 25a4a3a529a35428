/*
 * Status record holding only a nullable Code set through SetProperty.
 */
namespace Shared.Data.Entities;

public class DocumentStatus : BaseDbEntity
{
    private string? _code;

    public string? Code { get => _code; set => SetProperty(ref _code, value); }
}
