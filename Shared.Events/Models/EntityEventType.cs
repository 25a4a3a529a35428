/*
 * Kind of change an entity event reports, each selecting one count slot.
 */
namespace Shared.Events.Models;

public enum EntityEventType
{
    Created,
    Updated,
    Deleted
}
