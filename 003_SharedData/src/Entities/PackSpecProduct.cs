namespace Shared.Data.Entities;

public class PackSpecProduct : BaseDbEntity
{
    private Guid? _productId;

    public Guid? ProductId { get => _productId; set => SetProperty(ref _productId, value); }
}
