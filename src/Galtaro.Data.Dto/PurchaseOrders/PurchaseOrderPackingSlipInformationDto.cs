/*
 * Holds one packing slip of a purchase order with its lines; the ship and receive dates are
 * nullable, and ShippingAmount and Total are separate decimals.
 */
namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// A packing slip of a purchase order, with its lines.
/// </summary>
public class PurchaseOrderPackingSlipInformationDto
{
    public int Id { get; set; }
    public int PurchaseOrderId { get; set; }
    public int CompanyId { get; set; }
    public int StatusId { get; set; }
    public string? StatusName { get; set; }
    /// <summary>
    /// Nullable, so a slip can have no inventory location.
    /// </summary>
    public int? InventoryLocationId { get; set; }
    public DateOnly? DateShipped { get; set; }
    public DateOnly? DateReceived { get; set; }
    public string? Courier { get; set; }
    public string? TrackingNumber { get; set; }
    public decimal ShippingAmount { get; set; }
    public bool IsSentToAccounting { get; set; }
    /// <summary>
    /// Carried as given; nothing here derives it from Items or ShippingAmount.
    /// </summary>
    public decimal Total { get; set; }
    public List<PurchaseOrderPackingSlipItemDto> Items { get; set; } = new();
}
