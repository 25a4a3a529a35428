/*
 * Document type record with a nullable Code and Name, each set through the base SetProperty.
 */
namespace Shared.Data.Entities;

public class DocumentType : BaseDbEntity
{
    private string? _code;
    private string? _name;

    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
}
