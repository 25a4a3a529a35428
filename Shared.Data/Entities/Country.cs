/*
 * Stores a country's name and ISO codes. The required modifier makes every object initializer set
 * all four properties, and each write goes through SetProperty.
 */
namespace Shared.Data.Entities;

public class Country : BaseDbEntity
{
    private string _name;
    private string _iso2;
    private string _iso3;
    private string _isoNum;

    public required string Name { get => _name; set => SetProperty(ref _name, value); }
    public required string Iso2 { get => _iso2; set => SetProperty(ref _iso2, value); }
    public required string Iso3 { get => _iso3; set => SetProperty(ref _iso3, value); }
    public required string IsoNum { get => _isoNum; set => SetProperty(ref _isoNum, value); }
}
