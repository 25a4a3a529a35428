/*
 * Filter base class that declares no members and carries no criteria itself.
 */
namespace Shared.Data.Filters;

public class BaseEntityFilter
{
}
