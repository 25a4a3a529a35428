using System.ComponentModel;

namespace Shared.Data.Common;

/// <summary>
/// One sort key of an ordered query: the name of an entity property and its direction.
/// </summary>
public class OrderCriterion<T>
{
    public string PropertyName { get; set; } = string.Empty;
    public ListSortDirection Direction { get; set; }

    public SerializableOrderCriterion ToSerializable() => new()
    {
        fieldSelector = PropertyName,
        direction = Direction
    };
}
