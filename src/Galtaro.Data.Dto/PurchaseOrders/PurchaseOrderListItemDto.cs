/*
 * Holds one purchase order list row that carries counts of lines and packing slips instead of the
 * lists themselves.
 */
namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// A purchase order as listed.
/// </summary>
public class PurchaseOrderListItemDto
{
    public int Id { get; set; }
    /// <summary>
    /// A DateOnly, so the date carries no time of day or time zone.
    /// </summary>
    public DateOnly PurchaseOrderDate { get; set; }
    public int PurchaseOrderStatusId { get; set; }
    public string? PurchaseOrderStatusName { get; set; }
    public string? PurchaseOrderTypeName { get; set; }
    public int ItemCount { get; set; }
    public int PackingSlipCount { get; set; }
    public decimal Total { get; set; }
}
