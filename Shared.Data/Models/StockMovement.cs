/*
 * Holds one stock movement line: its document, product, quantities and status, with a location and
 * a counterpart whose roles depend on the direction. FromLocation and ToLocation turn that pair
 * into a source and a destination, so callers need not check the direction themselves.
 */
using Shared.Data.Entities;
using Data.Entities.Enums;

namespace Shared.Data.Models;

public class StockMovement
{
    public required Guid MovementId { get; set; }
    public required DateTime Date { get; set; }
    public required Document Document { get; set; }
    public required Product Product { get; set; }
    public required UOM ProductUOM { get; set; }
    public required ProductPackaging ProductPackaging { get; set; }
    public required Location Location { get; set; }
    public required Location CounterpartLocation { get; set; }
    public required UOM UOM { get; set; }
    public HandlingUnit? HandlingUnit { get; set; }
    public Lot? Lot { get; set; }
    public required ProductionBatch ProductionBatch { get; set; }
    public decimal Quantity { get; set; }
    public decimal UOMFactor { get; set; }
    public string? Type { get; set; }
    public StockStatus Status { get; set; }
    public required StockMovementDirection Direction { get; set; }
    public decimal Available { get; set; }
    /// <summary>
    /// For an In movement the goods come from the counterpart; any other direction treats Location
    /// as the source.
    /// </summary>
    public Location? FromLocation => (Direction == StockMovementDirection.In) ? CounterpartLocation : Location;
    /// <summary>
    /// Mirror of FromLocation: an In movement lands at Location, otherwise at the counterpart.
    /// </summary>
    public Location? ToLocation => (Direction == StockMovementDirection.In) ? Location : CounterpartLocation;
    public decimal Total { get; set; }
}
