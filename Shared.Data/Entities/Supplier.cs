/*
 * Supplier record with code, name, VAT number and a nullable list of laying houses. Each
 * SupplierLayingHouse carries its own SupplierId, which nothing here keeps in step with this list.
 */
namespace Shared.Data.Entities;

public class Supplier : BaseDbEntity
{
    private string? _code;
    private string? _name;
    private string? _vatNumber;
    private List<SupplierLayingHouse>? _supplierLayingHouses;

    public string? Code { get => _code; set => SetProperty(ref _code, value); }
    public string? Name { get => _name; set => SetProperty(ref _name, value); }
    public string? VatNumber { get => _vatNumber; set => SetProperty(ref _vatNumber, value); }
    public List<SupplierLayingHouse>? SupplierLayingHouses { get => _supplierLayingHouses; set => SetProperty(ref _supplierLayingHouses, value); }
}
