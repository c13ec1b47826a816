/*
 * Carries one purchase order with its vendor and customer as EntityLiteDto and its lines as
 * PurchaseOrderItemDto; type and status come as names only.
 */
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// A purchase order with its lines.
/// </summary>
public class PurchaseOrderInformationDto
{
    public int Id { get; set; }
    public DateOnly PurchaseOrderDate { get; set; }
    public string? PurchaseOrderTypeName { get; set; }
    public string? PurchaseOrderStatusName { get; set; }
    public EntityLiteDto? Vendor { get; set; }
    public EntityLiteDto? Customer { get; set; }
    public string? Notes { get; set; }
    /// <summary>
    /// Carried as given; nothing here recomputes it from Items.
    /// </summary>
    public decimal Total { get; set; }
    public List<PurchaseOrderItemDto> Items { get; set; } = new();
}
