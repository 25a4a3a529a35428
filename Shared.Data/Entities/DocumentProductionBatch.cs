/*
 * Entity with no members beyond what BaseDbEntity provides.
 */
namespace Shared.Data.Entities;

public class DocumentProductionBatch : BaseDbEntity
{
}
