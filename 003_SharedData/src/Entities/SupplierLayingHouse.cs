namespace Shared.Data.Entities;

public class SupplierLayingHouse : BaseDbEntity
{
    private Guid? _supplierId;
    private string? _name;

    public Guid? SupplierId { get => _supplierId; set => SetProperty(ref _supplierId, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
}
