/*
 * Carries custom-field search filters, a field name, a field value and a created-date range,
 * together with the paging settings and column filters that IPagedSearchRequest requires.
 */
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Entities.Search;

public class AdvancedCustomFieldSearchRequestDto : IPagedSearchRequest
{
    // Custom-field search filters
    public string? FieldName { get; set; }
    public string? FieldValue { get; set; }
    public DateOnly? CreatedFrom { get; set; }
    public DateOnly? CreatedTo { get; set; }

    // IPagedSearchRequest
    public AdvancedSearchPaging Paging { get; set; } = new();
    /// <summary>
    /// Starts as an empty list, and Paging starts as a new AdvancedSearchPaging, so neither is null
    /// after construction.
    /// </summary>
    public List<SearchColumnFilter> ColumnFilters { get; set; } = new();
}
