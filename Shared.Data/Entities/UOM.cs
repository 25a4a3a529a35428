/*
 * Unit of measure with a name, an abbreviation and a decimal Factor. Factor reads 0 until set, so
 * code that divides by it must handle zero.
 */
namespace Shared.Data.Entities;

public class UOM : BaseDbEntity
{
    private string? _name;
    private string? _abbreviation;
    private decimal _factor;

    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? Abbreviation { get => _abbreviation; set => SetProperty(ref _abbreviation, value); }
    public decimal Factor { get => _factor; set => SetProperty(ref _factor, value); }
}
