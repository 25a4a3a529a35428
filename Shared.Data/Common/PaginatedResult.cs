namespace Shared.Common;

/// <summary>
/// One page of a query result with its page number, page size and the total count of items.
/// </summary>
public class PaginatedResult<T>
{
    public List<T> Items { get; set; } = [];
    public int PageNumber { get; set; }
    public int PageSize { get; set; }
    public int TotalCount { get; set; }
}
