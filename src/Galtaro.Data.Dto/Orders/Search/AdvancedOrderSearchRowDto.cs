using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Data.Dto.Orders.Search;

/// <summary>
/// A slim order-level row for the advanced search grid. Holds only order columns,
/// the default customer, the customer's join sets, and every order role party on
/// the order.
/// </summary>
public class AdvancedOrderSearchRowDto
{
    public int Id { get; set; }

    public DateOnly OrderDate { get; set; }

    public DateOnly? InstalledDate { get; set; }

    public int OrderTypeId { get; set; }

    /// <summary>
    /// Carried for the grid's Type cell.
    /// </summary>
    public string? OrderTypeName { get; set; }

    /// <summary>
    /// Status and category arrive as ids only; only the type also carries a name.
    /// </summary>
    public int OrderStatusId { get; set; }

    public int OrderCategoryId { get; set; }

    public int CompanyId { get; set; }

    public int PromotionId { get; set; }

    /// <summary>
    /// These are per-row figures. The result DTO sums SubTotal, TaxTotal, Total and Balance but
    /// carries no taxable or non-taxable sums.
    /// </summary>
    public decimal TaxableTotal { get; set; }

    public decimal NonTaxableTotal { get; set; }

    public decimal SubTotal { get; set; }

    public decimal TaxTotal { get; set; }

    public decimal Total { get; set; }

    public decimal Balance { get; set; }

    /// <summary>
    /// The customer-tagged role party on this order.
    /// </summary>
    public int CustomerEntityId { get; set; }

    /// <summary>
    /// These fields describe the customer party only; names for other roles come from RoleEntities.
    /// </summary>
    public string? CustomerFullName { get; set; }

    public string? CustomerSource { get; set; }

    public string? CustomerSourceCode { get; set; }

    public string? CustomerTerritory { get; set; }

    public string? CustomerCounty { get; set; }

    /// <summary>
    /// The customer party's addresses.
    /// </summary>
    public IReadOnlyList<AdvancedEntityAddressDto> CustomerAddresses { get; set; } = [];

    /// <summary>
    /// The customer party's EntityTag ids.
    /// </summary>
    public IReadOnlyList<int> CustomerTagIds { get; set; } = [];

    /// <summary>
    /// Every order role party on this order, so the grid's Customer Name column
    /// can show whichever role its picker selected.
    /// </summary>
    public IReadOnlyList<AdvancedOrderRoleEntityDto> RoleEntities { get; set; } = [];

    /// <summary>
    /// Defaults to empty and is never null, unlike the nullable CustomerFullName.
    /// </summary>
    public string CustomerFileAs { get; set; } = string.Empty;
}
