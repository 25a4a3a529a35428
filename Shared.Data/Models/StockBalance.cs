/*
 * Stock totals by state, combined into a forecasted quantity.
 */
namespace Shared.Data.Models;

public class StockBalance
{
    public decimal OnHand { get; set; }
    public decimal Incoming { get; set; }
    public decimal InTransit { get; set; }
    public decimal Outgoing { get; set; }
    /// <summary>
    /// For example, 100 on hand, 20 incoming, 5 in transit and 30 outgoing gives 95.
    /// </summary>
    public decimal Forecasted => OnHand + Incoming + InTransit - Outgoing;
}
