/*
 * Mapping entity that declares no members beyond its BaseDbEntity base.
 */
namespace Shared.Data.Entities;

public class EggGraderProductionSystemMapping : BaseDbEntity
{
}
