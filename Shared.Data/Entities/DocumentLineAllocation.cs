/*
 * One allocation record of a document line. It holds a quantity with its unit's name, abbreviation
 * and factor. It also holds navigation objects for product, unit, lot, and origin and destination
 * locations and handling units, none with an id field. UOMFactor is a value of its own beside
 * UOM.Factor; assigning UOM does not change it, so the two can differ.
 */
namespace Shared.Data.Entities;

public class DocumentLineAllocation : BaseDbEntity
{
    private decimal _quantity;
    private string? _uOMName;
    private string? _uOMAbbreviation;
    private decimal _uOMFactor;
    private Product? _product;
    private UOM? _uOM;
    private Location? _originLocation;
    private Location? _destinationLocation;
    private Lot? _lot;
    private HandlingUnit? _originHandlingUnit;
    private HandlingUnit? _destinationHandlingUnit;

    public decimal Quantity { get => _quantity; set => SetProperty(ref _quantity, value); }
    public string? UOMName { get => _uOMName; set => SetProperty(ref _uOMName, value); }
    public string? UOMAbbreviation { get => _uOMAbbreviation; set => SetProperty(ref _uOMAbbreviation, value); }
    public decimal UOMFactor { get => _uOMFactor; set => SetProperty(ref _uOMFactor, value); }
    public Product? Product { get => _product; set => SetProperty(ref _product, value); }
    public UOM? UOM { get => _uOM; set => SetProperty(ref _uOM, value); }
    public Location? OriginLocation { get => _originLocation; set => SetProperty(ref _originLocation, value); }
    public Location? DestinationLocation { get => _destinationLocation; set => SetProperty(ref _destinationLocation, value); }
    public Lot? Lot { get => _lot; set => SetProperty(ref _lot, value); }
    public HandlingUnit? OriginHandlingUnit { get => _originHandlingUnit; set => SetProperty(ref _originHandlingUnit, value); }
    public HandlingUnit? DestinationHandlingUnit { get => _destinationHandlingUnit; set => SetProperty(ref _destinationHandlingUnit, value); }
}
