/*
 * Quantity of a product, with an optional packaging id, compared by value.
 */
namespace Shared.Data.ValueObjects;

public readonly record struct ProductQuantity : IEquatable<ProductQuantity>
{
    public Guid ProductId { get; init; }
    public Guid? ProductPackagingId { get; init;}
    public decimal Quantity { get; init; }
}
