namespace Galtaro.Data.Dto.Search;

/// <summary>
/// An advanced search request that is paged and carries column filters.
/// </summary>
public interface IPagedSearchRequest
{
    AdvancedSearchPaging Paging { get; }
    List<SearchColumnFilter> ColumnFilters { get; }
}
