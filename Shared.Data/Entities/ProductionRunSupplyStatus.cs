/*
 * Defines the supply status codes active and waiting; required makes every initializer set Code,
 * Name and Color.
 */
namespace Shared.Data.Entities
{
    public class ProductionRunSupplyStatus : BaseDbEntity
    {
        public const string Active = "active";
        public const string Waiting = "waiting";

        public required string Code { get; set; }
        public required string Name { get; set; }
        public required string Color { get; set; }
    }
}
