/*
 * Marker interface for allocation entities; it declares no members.
 */
namespace Data.Entities.Interfaces;

public interface IAllocationEntity
{
}
