/*
 * Names the states used by ProductionRunProduct.ProductionStateId, both by Code and by a fixed
 * Guid Id. This lets code filter on ProductionStateId without loading the state table. Those Ids
 * only match if the stored rows carry the same values.
 */
using System;

namespace Shared.Data.Entities
{
    public class ProductionState : BaseDbEntity
    {
        public const string ConfirmedCode = "confirmed";
        public const string DraftCode = "draft";
        public const string FinishedCode = "finished";
        /// <summary>
        /// Spelled "inProgress", unlike the "in_progress" of ProductionRunStatus, so run status
        /// codes and product state codes cannot be compared directly.
        /// </summary>
        public const string InProgressCode = "inProgress";
        public const string PendingCode = "pending";
        public const string PausedCode = "paused";
        public const string ReadyCode = "ready";
        public const string StoppedCode = "stopped";

        public static readonly Guid ConfirmedId = new("338A8BAA-70ED-4FC8-8B7C-46A26A5D693D");
        public static readonly Guid DraftId = new("5861046D-643A-4BF2-832D-27E06C6FF6BE");
        public static readonly Guid FinishedId = new("6EFEC257-E524-4DD9-9DE1-8B0EC3C7197D");
        public static readonly Guid InProgressId = new("2553C5F9-35B5-43E2-8DEC-CAB511AEBAA7");
        public static readonly Guid PendingId = new("B29749C9-D9A2-4AB3-9021-1B5570F46113");
        public static readonly Guid PausedId = new("1122C703-1F05-4BE6-B17E-9055E6029F82");
        public static readonly Guid ReadyId = new("6F273BF7-760C-434E-89D9-81B2DD8176C2");
        public static readonly Guid StoppedId = new("373C3C19-3612-448A-A0D1-6E106F588569");

        public required string Code { get; set; }
        public required string Name { get; set; }
        public required string Color { get; set; }
    }
}
