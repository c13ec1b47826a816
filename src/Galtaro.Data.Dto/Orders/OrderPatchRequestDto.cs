/*
 * Partial update for an order's header: dates, type, terms, category, class, promotion, location,
 * tax code, notes and ship-to address. Each property is nullable, so a request can carry only the
 * fields it sets.
 */
namespace Galtaro.Data.Dto.Orders;

public class OrderPatchRequestDto
{
    /// <summary>
    /// A DateOnly, so it holds no time of day.
    /// </summary>
    public DateOnly? OrderDate { get; set; }

    public DateOnly? InstalledDate { get; set; }

    public int? OrderTypeId { get; set; }

    public int? OrderTermId { get; set; }

    public int? OrderCategoryId { get; set; }

    public int? AccountingClassId { get; set; }

    public int? PromotionId { get; set; }

    public int? InventoryLocationId { get; set; }

    public int? TaxCodeId { get; set; }

    public string? Notes { get; set; }

    public string? Memo { get; set; }

    public string? ShipToName { get; set; }

    public string? ShipToAddress { get; set; }

    public string? ShipToAddress2 { get; set; }

    public string? ShipToCity { get; set; }

    public string? ShipToState { get; set; }

    public string? ShipToPostalCode { get; set; }

    public string? ShipToCounty { get; set; }
}
