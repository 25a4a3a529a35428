/*
 * Lists the fixed status codes a production run can carry. It derives a display colour name from
 * Code instead of storing one, unlike ProductionRunSupplyStatus and ProductionState, which store
 * Color.
 */
namespace Shared.Data.Entities
{
    public class ProductionRunStatus : BaseDbEntity
    {
        public const string Canceled = "canceled";
        public const string Draft = "draft";
        public const string Finished = "finished";
        public const string InProgress = "in_progress";
        public const string Open = "open";
        public const string Ready = "ready";
        public const string Stopped = "stopped";

        public string Code { get; set; }
        public string Name { get; set; }
        public bool IsActive { get; set; }

        /// <summary>
        /// Maps Code to a style name. Stopped gives "warning", and InProgress and Finished both
        /// give "success". Open, the other constants, an unknown code or a null Code all fall
        /// through to "secondary".
        /// </summary>
        public string Color
        {
            get
            {
                switch (Code)
                {
                    case ProductionRunStatus.Open:
                        return "secondary";
                    case ProductionRunStatus.InProgress:
                        return "success";
                    case ProductionRunStatus.Stopped:
                        return "warning";
                    case ProductionRunStatus.Finished:
                        return "success";
                    default:
                        return "secondary";
                }
            }
        }
    }
}
