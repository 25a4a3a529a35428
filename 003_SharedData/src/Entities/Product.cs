namespace Shared.Data.Entities;

public class Product : BaseDbEntity
{
    private string? _name;
    private string? _reference;
    private string? _barcode;
    private Guid? _productTypeId;
    private Guid? _eggProductionSystemId;
    private Guid? _eggGradeId;
    private ProductType? _productType;
    private EggProductionSystem? _eggProductionSystem;
    private EggGrade? _eggGrade;
    private List<ProductPackaging>? _productPackagings;

    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? Reference { get => _reference; set => SetProperty(ref _reference, value); }
    public string? Barcode { get => _barcode; set => SetProperty(ref _barcode, value); }
    public Guid? ProductTypeId { get => _productTypeId; set => SetProperty(ref _productTypeId, value); }
    public Guid? EggProductionSystemId { get => _eggProductionSystemId; set => SetProperty(ref _eggProductionSystemId, value); }
    public Guid? EggGradeId { get => _eggGradeId; set => SetProperty(ref _eggGradeId, value); }
    public ProductType? ProductType { get => _productType; set => SetProperty(ref _productType, value); }
    public EggProductionSystem? EggProductionSystem { get => _eggProductionSystem; set => SetProperty(ref _eggProductionSystem, value); }
    public EggGrade? EggGrade { get => _eggGrade; set => SetProperty(ref _eggGrade, value); }
    public List<ProductPackaging>? ProductPackagings { get => _productPackagings; set => SetProperty(ref _productPackagings, value); }
}
