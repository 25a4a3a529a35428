/*
 * Product record with a name and reference, optional links to its type, egg production system and
 * egg grade, and a nullable list of packagings. A null list and an empty list are distinct states,
 * so check ProductPackagings for null before iterating. None of the links has an id field beside
 * it.
 */
namespace Shared.Data.Entities;

public class Product : BaseDbEntity
{
    private string? _name;
    private string? _reference;
    private ProductType? _productType;
    private EggProductionSystem? _eggProductionSystem;
    private EggGrade? _eggGrade;
    private List<ProductPackaging>? _productPackagings;

    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? Reference { get => _reference; set => SetProperty(ref _reference, value); }
    public ProductType? ProductType { get => _productType; set => SetProperty(ref _productType, value); }
    public EggProductionSystem? EggProductionSystem { get => _eggProductionSystem; set => SetProperty(ref _eggProductionSystem, value); }
    public EggGrade? EggGrade { get => _eggGrade; set => SetProperty(ref _eggGrade, value); }
    public List<ProductPackaging>? ProductPackagings { get => _productPackagings; set => SetProperty(ref _productPackagings, value); }
}
