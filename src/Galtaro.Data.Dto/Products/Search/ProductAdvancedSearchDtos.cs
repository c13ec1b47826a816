using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Products.Enums;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Products.Search;

// Maintenance (service) sales: Support.ServicePackage lines, which bill nothing and
// carry a schedule, from Sales.Orders / Sales.OrderDetails / Support.Maintenance.
public class AdvancedMaintenanceSearchRequestDto : IPagedSearchRequest
{
    public int? CompanyId { get; set; }

    /// <summary>
    /// Order date bounds are separately optional, so either may be set without the other.
    /// </summary>
    public DateOnly? OrderDateFrom { get; set; }
    public DateOnly? OrderDateTo { get; set; }

    /// <summary>NextServiceDate window — populated only by schedule-driven navigation.
    /// ANY bound makes the request a schedule search and flips the result set to
    /// upcoming visits ascending (<see cref="IsScheduleSearch"/>).</summary>
    public DateOnly? NextServiceDateFrom { get; set; }
    public DateOnly? NextServiceDateTo { get; set; }

    /// <summary>Off by default: a service with Inactive = true has been taken out of
    /// service.</summary>
    public bool IncludeInactive { get; set; }

    /// <summary>
    /// JsonIgnore: derived from the two NextServiceDate bounds, so a client cannot send it. Either
    /// bound alone is enough.
    /// </summary>
    [JsonIgnore]
    public bool IsScheduleSearch => NextServiceDateFrom is not null || NextServiceDateTo is not null;

    /// <summary>
    /// Both default to fresh instances, so a JSON payload that omits them still leaves them
    /// non-null.
    /// </summary>
    public AdvancedSearchPaging Paging { get; set; } = new();
    public List<SearchColumnFilter> ColumnFilters { get; set; } = new();
}

/// <summary>The sales page and the schedule page are two views of this one set of rows —
/// every displayed column rides along on both, as they do for Advanced Product Search.</summary>
public class AdvancedMaintenanceSearchResultDto : IAdvancedSearchResult
{
    public int TotalCount { get; set; }
    public IReadOnlyList<AdvancedMaintenanceSearchRowDto> Rows { get; set; } = Array.Empty<AdvancedMaintenanceSearchRowDto>();
    /// <summary>
    /// Collections default to empty arrays, so a result with no matches serializes as empty lists
    /// rather than null.
    /// </summary>
    public IReadOnlyList<int> AddressTypeIdsPresent { get; set; } = Array.Empty<int>();
}

/// <summary>
/// Same order, product and customer columns as the product-sales row, minus Quantity, Price and
/// Upseller, plus the service fields.
/// </summary>
public class AdvancedMaintenanceSearchRowDto
{
    /// <summary>
    /// OrderDate is always present, unlike the nullable InstalledDate.
    /// </summary>
    public int OrderId { get; set; }
    public DateOnly OrderDate { get; set; }
    /// <summary>OrderOption 53 — null when the install date was never stamped on the order.</summary>
    public DateOnly? InstalledDate { get; set; }

    public int ProductId { get; set; }
    public string? Sku { get; set; }
    public string? ProductDescription { get; set; }

    public string? SerialNumber { get; set; }

    /// <summary>
    /// CustomerFileAs defaults to empty; the territory and county below are optional.
    /// </summary>
    public int CustomerEntityId { get; set; }
    public string CustomerFileAs { get; set; } = string.Empty;

    public string? CustomerTerritory { get; set; }
    public string? CustomerCounty { get; set; }

    /// <summary>Support.Maintenance.MaintenanceId — navigable when the customer is (a
    /// schedule row always has one: the schedule IS those Maintenance rows).</summary>
    public int? MaintenanceId { get; set; }

    /// <summary>The SERVICE's label, from PackageForm — never the customer's product line
    /// (that is what ProductDescription holds). Null when the package entity has no
    /// PackageForm row.</summary>
    public string? ServiceSku { get; set; }
    public string? ServiceDescription { get; set; }

    /// <summary>Support.ServicePackage.ScheduleMonths — the per-package contract length.</summary>
    public int? ScheduleMonths { get; set; }

    /// <summary>Support.Maintenance.NextServiceDate — null on an expired agreement; the
    /// schedule view excludes those.</summary>
    public DateOnly? NextServiceDate { get; set; }

    /// <summary>Entity.Inactive — the list badges it.</summary>
    public bool IsInactive { get; set; }

    /// <summary>
    /// Per-customer lists default to empty arrays and are non-null after construction.
    /// </summary>
    public IReadOnlyList<AdvancedEntityAddressDto> CustomerAddresses { get; set; } = Array.Empty<AdvancedEntityAddressDto>();
    public IReadOnlyList<int> CustomerTagIds { get; set; } = Array.Empty<int>();
}

// Product sales: non-service order lines joined to serial inventory, from the Order
// Sales screen. The search spine is the Orders tables, not the products/inventory
// tables (see ProductAdvancedSearchService).
public class AdvancedProductSearchRequestDto : IPagedSearchRequest
{
    public int? CompanyId { get; set; }
    /// <summary>OrderDate window (LIST_ORDER.OrderDate) — populated only by KPI
    /// drill-in navigation; the search UI exposes no date controls.</summary>
    public DateOnly? OrderDateFrom { get; set; }
    public DateOnly? OrderDateTo { get; set; }

    /// <summary>Same, over the product's owned-since date (OrderOption id 53).</summary>
    public DateOnly? InstalledDateFrom { get; set; }
    public DateOnly? InstalledDateTo { get; set; }

    /// <summary>
    /// Same defaults as the maintenance request: paging and filters start non-null, and both id
    /// lists start empty.
    /// </summary>
    public AdvancedSearchPaging Paging { get; set; } = new();
    public List<SearchColumnFilter> ColumnFilters { get; set; } = new();

    /// <summary>Product ids narrowed by the multi-select; empty = all.</summary>
    public List<int> ProductIds { get; set; } = new();
    /// <summary>Empty = every order type — see ProductAdvancedSearchService.</summary>
    public List<int> OrderTypeIds { get; set; } = new();
}

/// <summary>Same shape as the serial search — customer/address columns come from the
/// order's entity rather than serial inventory.</summary>
public class AdvancedProductSearchResultDto : IAdvancedSearchResult
{
    public int TotalCount { get; set; }
    public IReadOnlyList<AdvancedProductSearchRowDto> Rows { get; set; } = Array.Empty<AdvancedProductSearchRowDto>();
    public IReadOnlyList<int> AddressTypeIdsPresent { get; set; } = Array.Empty<int>();
}

/// <summary>
/// One order line as listed. Quantity and Price are decimals, so fractional quantities pass through
/// unrounded.
/// </summary>
public class AdvancedProductSearchRowDto
{
    public int OrderId { get; set; }
    public DateOnly OrderDate { get; set; }

    /// <summary>OrderOption 53 — null when the install date was never stamped on the order.</summary>
    public DateOnly? InstalledDate { get; set; }

    public int ProductId { get; set; }
    public string? Sku { get; set; }
    public string? ProductDescription { get; set; }

    public string? SerialNumber { get; set; }

    public decimal Quantity { get; set; }
    public decimal Price { get; set; }

    public int CustomerEntityId { get; set; }
    public string CustomerFileAs { get; set; } = string.Empty;
    public string? Upseller { get; set; }

    public string? CustomerTerritory { get; set; }
    public string? CustomerCounty { get; set; }

    public IReadOnlyList<AdvancedEntityAddressDto> CustomerAddresses { get; set; } = Array.Empty<AdvancedEntityAddressDto>();
    public IReadOnlyList<int> CustomerTagIds { get; set; } = Array.Empty<int>();
}

// Serial Inventory: two independently paginated result sets in one query.
public class AdvancedSerialSearchRequestDto
{
    /// <summary>Required, server-side only — see AdvancedSerialSearchService.</summary>
    public int? CompanyId { get; set; }

    /// <summary>Null runs the unfiltered both-open-and-sold feed — the page-load
    /// default — rather than returning no rows.</summary>
    public string? SerialNumber { get; set; }

    /// <summary>
    /// One paging object per section. That is why this request has no single Paging and does not
    /// implement IPagedSearchRequest.
    /// </summary>
    public AdvancedSearchPaging InventoryPaging { get; set; } = new();
    public AdvancedSearchPaging TransactionPaging { get; set; } = new();
}

// Two-section result: each section carries its own total.
public class AdvancedSerialSearchResultDto : IAdvancedSearchResult
{
    /// <summary>
    /// Each section is counted on its own, so the two totals can differ.
    /// </summary>
    public int InventoryTotalCount { get; set; }
    public int TransactionTotalCount { get; set; }
    /// <summary>Convenience only; each section has its own paging footer.</summary>
    public int TotalCount { get; set; }

    public IReadOnlyList<AdvancedSerialInventoryRowDto> InventoryRows { get; set; } = Array.Empty<AdvancedSerialInventoryRowDto>();
    public IReadOnlyList<AdvancedSerialTransactionRowDto> TransactionRows { get; set; } = Array.Empty<AdvancedSerialTransactionRowDto>();
}

/// <summary>
/// SerialNumber here is non-null and defaults to empty, unlike the nullable serial on transaction
/// rows.
/// </summary>
public class AdvancedSerialInventoryRowDto
{
    public int ProductId { get; set; }
    public string? Sku { get; set; }
    public string? ProductDescription { get; set; }
    public int InventoryLocationId { get; set; }
    public string SerialNumber { get; set; } = string.Empty;
    public bool IsUsed { get; set; }
    public DateTime CreateTime { get; set; }
}

public class AdvancedSerialTransactionRowDto
{
    /// <summary>
    /// Defaults to InventoryMove, so a row that never sets Source reads as an inventory move, and
    /// InventoryMoveId then holds an InventoryMove id.
    /// </summary>
    public AdvancedSerialTransactionSourceEnum Source { get; set; } = AdvancedSerialTransactionSourceEnum.InventoryMove;

    /// <summary>Inventory.InventoryMove.InventoryMoveId, or Serial.SNHistory.SerialNumberHistoryId for ReturnedInventory — see that enum's Remarks.</summary>
    public int InventoryMoveId { get; set; }
    /// <summary>Serial.SNHistory.PurchaseOrderId when Source = ReturnedInventory, else 0.</summary>
    public int PurchaseOrderId { get; set; }
    public int PackingSlipId { get; set; }
    public int ProductId { get; set; }
    public string? Sku { get; set; }
    public string? SerialNumber { get; set; }
    public decimal Quantity { get; set; }
    public decimal? Cost { get; set; }
    public decimal? Price { get; set; }
    /// <summary>
    /// DatePosted and IsPosted are both nullable, so posting state can be absent rather than false.
    /// </summary>
    public DateOnly? DatePosted { get; set; }
    public int FromLocationId { get; set; }
    public int ToLocationId { get; set; }
    public string? FromDescription { get; set; }

    public int OrderId { get; set; }
    public int EntityId { get; set; }
    public string? CustomerName { get; set; }
    public string? OrderTypeName { get; set; }
    public bool? IsPosted { get; set; }
    public string? Description { get; set; }
}
