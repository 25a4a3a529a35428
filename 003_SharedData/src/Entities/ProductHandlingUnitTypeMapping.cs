namespace Shared.Data.Entities;

public class ProductHandlingUnitTypeMapping : BaseDbEntity
{
    private Guid? _productId;
    private Guid? _handlingUnitTypeId;
    private Guid? _uOMId;

    public Guid? ProductId { get => _productId; set => SetProperty(ref _productId, value); }
    public Guid? HandlingUnitTypeId { get => _handlingUnitTypeId; set => SetProperty(ref _handlingUnitTypeId, value); }
    public Guid? UOMId { get => _uOMId; set => SetProperty(ref _uOMId, value); }
}
