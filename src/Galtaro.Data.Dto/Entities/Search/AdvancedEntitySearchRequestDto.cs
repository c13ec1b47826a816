/*
 * Collects entity search filters: company, names, entity id, type, tag, group and promotion id
 * lists, contact text, address and location fields, card digits, date ranges and source code. It
 * also carries the paging and column filters of IPagedSearchRequest. Every filter except
 * IncludeInactive is nullable.
 */
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Entities.Search;

public class AdvancedEntitySearchRequestDto : IPagedSearchRequest
{
    // Entity search filters
    public int? CompanyId { get; set; }

    /// <summary>
    /// A plain bool, so it is false when not supplied.
    /// </summary>
    public bool IncludeInactive { get; set; }
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public int? EntityId { get; set; }
    /// <summary>
    /// Declared nullable but initialized to empty lists, so code reading these lists may find
    /// either null or an empty list and needs to handle both.
    /// </summary>
    public List<int>? EntityTypeIds { get; set; } = new();
    public List<int>? EntityTagIds { get; set; } = new();
    public List<int>? EntityGroupIds { get; set; } = new();
    public List<int>? PromotionIds { get; set; } = new();

    public string? Contact { get; set; }

    public int? SubdivisionId { get; set; }
    public string? CreditCardLastFour { get; set; }
    public string? Street { get; set; }
    public string? City { get; set; }
    public string? State { get; set; }
    /// <summary>
    /// Kept as strings, so leading zeros stay exactly as given.
    /// </summary>
    public string? ZipFrom { get; set; }
    public string? ZipTo { get; set; }
    public string? County { get; set; }
    public string? Territory { get; set; }
    public DateOnly? CustomerSinceFrom { get; set; }
    public DateOnly? CustomerSinceTo { get; set; }
    /// <summary>
    /// DateTime rather than the DateOnly used for the customer-since range, so these bounds can
    /// carry a time of day.
    /// </summary>
    public DateTime? DateCreatedFrom { get; set; }
    public DateTime? DateCreatedTo { get; set; }
    public string? SourceCode { get; set; }

    // IPagedSearchRequest
    public AdvancedSearchPaging Paging { get; set; } = new();
    public List<SearchColumnFilter> ColumnFilters { get; set; } = new();
}
