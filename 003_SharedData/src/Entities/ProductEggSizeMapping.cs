namespace Shared.Data.Entities;

public class ProductEggSizeMapping : BaseDbEntity
{
    private Guid? _productId;
    private Guid? _eggSizeId;

    public Guid? ProductId { get => _productId; set => SetProperty(ref _productId, value); }
    public Guid? EggSizeId { get => _eggSizeId; set => SetProperty(ref _eggSizeId, value); }
}
