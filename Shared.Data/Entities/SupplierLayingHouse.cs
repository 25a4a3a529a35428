/*
 * Laying house of a supplier, tied to it only by the nullable SupplierId, with a name and the code
 * described on Code.
 */
namespace Shared.Data.Entities;

public class SupplierLayingHouse : BaseDbEntity
{
    private Guid? _supplierId;
    private string? _name;
    private string? _code;

    public Guid? SupplierId { get => _supplierId; set => SetProperty(ref _supplierId, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    /// <summary>
    /// The laying house's egg producer code.
    /// </summary>
    public string? Code { get => _code; set => SetProperty(ref _code, value); }
}
