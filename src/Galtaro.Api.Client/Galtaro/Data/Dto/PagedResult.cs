/*
 * Holds one page of items with its page number and size plus overall record and page counts.
 */
namespace Galtaro.Data.Dto;

public class PagedResult<TKey> where TKey : class
{
    /// <summary>
    /// Page stays null until it is set, and the class constraint rules out value-type items.
    /// </summary>
    public IEnumerable<TKey> Page { get; set; } = null!;

    public int PageNumber { get; set; }

    public int PageSize { get; set; }

    public int TotalRecordCount { get; set; }

    public int TotalPages { get; set; }
}
