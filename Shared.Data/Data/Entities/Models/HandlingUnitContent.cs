/*
 * Holds the products and packaging materials held in a handling unit, as two lists.
 */
using Shared.Data.Entities;

namespace Data.Entities.Models;
public class HandlingUnitContent
{
    public required List<Product> Products { get; set; }
    public required List<Product> PackagingMaterials { get; set; }
}
