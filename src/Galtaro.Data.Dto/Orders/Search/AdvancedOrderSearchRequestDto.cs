using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Orders.Search;

/// <summary>
/// Filter criteria for the advanced order search. Every property is optional - a
/// null (or empty) filter is simply not applied.
/// </summary>
public class AdvancedOrderSearchRequestDto : IPagedSearchRequest
{
    /// <summary>
    /// The company whose orders are being searched.
    /// </summary>
    public int? CompanyId { get; set; }

    public int? OrderId { get; set; }

    public int? OrderStatusId { get; set; }

    public int? OrderCategoryId { get; set; }

    public int? AccountingClassId { get; set; }

    public int? InventoryLocationId { get; set; }

    public string? PostalCode { get; set; }

    public int? OrderRoleId { get; set; }

    public int? OrderEntityId { get; set; }

    /// <summary>
    /// Lists start empty, and an empty list means no type filter, not "match no types".
    /// </summary>
    public List<int> OrderTypeIds { get; set; } = [];

    public List<int> EntityTagIds { get; set; } = [];

    public List<int> EntityGroupIds { get; set; } = [];

    public List<int> PromotionIds { get; set; } = [];

    public decimal? Total { get; set; }

    /// <summary>
    /// The operator for Total. For example, Total 500 with this set compares each order's total
    /// against 500 using that operator.
    /// </summary>
    public SearchComparisonOperator? TotalComparison { get; set; }

    public decimal? Balance { get; set; }

    public SearchComparisonOperator? BalanceComparison { get; set; }

    /// <summary>
    /// From and To are separate nullable bounds, so either end of a range can be left open.
    /// </summary>
    public DateOnly? OrderDateFrom { get; set; }

    public DateOnly? OrderDateTo { get; set; }

    public DateOnly? InstalledDateFrom { get; set; }

    public DateOnly? InstalledDateTo { get; set; }

    /// <summary>
    /// Starts as a new instance, so a request built without paging still carries one.
    /// </summary>
    public AdvancedSearchPaging Paging { get; set; } = new();

    /// <summary>
    /// Per-column filters, keyed by the catalog ColumnKey: select-part lists Ids,
    /// text-part lists Values, condition columns use Amount/ComparisonOperator.
    /// Column gates that already have dedicated request properties above are NOT
    /// also sent here.
    /// </summary>
    public List<SearchColumnFilter> ColumnFilters { get; set; } = [];
}
