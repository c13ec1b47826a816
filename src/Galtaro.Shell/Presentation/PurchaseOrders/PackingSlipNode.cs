/*
 * Wraps a packing slip list item DTO as a tree node and formats its fields for display.
 */
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed class PackingSlipNode : PurchaseOrderTreeNode
{
    public PackingSlipNode(PurchaseOrderPackingSlipListItemDto dto)
    {
        Dto = dto;
    }

    public PurchaseOrderPackingSlipListItemDto Dto { get; }

    public int Id => Dto.Id;

    public string Display
        => $"Slip #{Dto.Id}";

    public string StatusLabel
        => Dto.StatusName;

    public string TotalDisplay
        => Dto.Total.ToString("C");

    /// <summary>
    /// The received date wins over the shipped date, and the result is empty when both are null.
    /// </summary>
    public string DateDisplay
        => (Dto.DateReceived ?? Dto.DateShipped)?.ToString("d") ?? string.Empty;

    /// <summary>
    /// Follows the same precedence as DateDisplay, so the label names the date actually shown.
    /// </summary>
    public string DateLabel
        => Dto.DateReceived.HasValue ? "Received" : "Shipped";
}
