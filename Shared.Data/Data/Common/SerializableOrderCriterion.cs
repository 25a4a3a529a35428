using System.ComponentModel;

namespace Shared.Data.Common;

/// <summary>
/// The form of an order criterion that is sent to the server: a field selector and a direction.
/// </summary>
public class SerializableOrderCriterion
{
    public string fieldSelector { get; set; } = string.Empty;
    public ListSortDirection direction { get; set; }
}
