/*
 * Turns one purchase order item DTO into display strings and a serial flag, all computed once in
 * the constructor so the detail view binds to fixed values.
 */
using Galtaro.Data.Dto.PurchaseOrders;
using System.Linq;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Pre-formatted view of a purchase order item for binding in the PO detail view.
/// </summary>
public sealed class PurchaseOrderItemDisplayRow
{
    public PurchaseOrderItemDisplayRow(PurchaseOrderItemDto dto)
    {
        // Fallback chain: product description, then SKU, then the item's own description, then the
        // product id; ?? skips only null, so an empty string still wins.
        ProductDisplay = dto.Product?.Description
            ?? dto.Product?.SKU
            ?? dto.Description
            ?? $"Product {dto.ProductId}";
        // "0.##" keeps at most two decimals and drops trailing zeros: 5.50 shows "5.5", 3 shows
        // "3".
        QuantityDisplay = dto.Quantity.ToString("0.##");
        ReceivedDisplay = dto.ReceivedQuantity.ToString("0.##");
        PendingDisplay = dto.PendingQuantity.ToString("0.##");
        PriceDisplay = dto.Price.ToString("C");
        // Discount acts as a fraction: 10 × 2.50 × (1 − 0.1) = 22.50, shown in the current
        // culture's currency format.
        ExtendedDisplay = (dto.Quantity * dto.Price * (1 - dto.Discount)).ToString("C");
        // A null list and an empty list both give false, which leaves SerialsDisplay empty.
        HasSerials = dto.Serials != null && dto.Serials.Count > 0;
        SerialsDisplay = HasSerials ? "S/N: " + string.Join(", ", dto.Serials!) : string.Empty;
    }

    public string ProductDisplay { get; }
    public string QuantityDisplay { get; }
    public string ReceivedDisplay { get; }
    public string PendingDisplay { get; }
    public string PriceDisplay { get; }
    public string ExtendedDisplay { get; }
    public bool HasSerials { get; }
    public string SerialsDisplay { get; }
}
