/*
 * Value key pairing a product id with an optional packaging id.
 */
namespace Shared.Data.ValueObjects;
public readonly record struct ProductPackagingKey : IEquatable<ProductPackagingKey>
{
    public Guid ProductId { get; init; }
    public Guid? PackagingId { get; init; }
}
