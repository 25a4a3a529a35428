/*
 * Series record holding only a nullable Name set through SetProperty.
 */
namespace Shared.Data.Entities;

public class Series : BaseDbEntity
{
    private string? _name;

    public string? Name { get => _name; set => SetProperty(ref _name, value); }
}
