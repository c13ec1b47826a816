/*
 * Holds one packing slip line, tied to its purchase order line by PurchaseOrderItemId and carrying
 * several quantity figures side by side.
 */
using Galtaro.Data.Dto.Products;

namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// One line of a packing slip.
/// </summary>
public class PurchaseOrderPackingSlipItemDto
{
    public int Id { get; set; }
    public int PurchaseOrderItemId { get; set; }
    public int ParentId { get; set; }
    public int ProductId { get; set; }
    public ProductDto? Product { get; set; }
    public string Description { get; set; } = string.Empty;
    /// <summary>
    /// Kept apart from Quantity, so both figures travel with the line.
    /// </summary>
    public decimal OrderedQuantity { get; set; }
    public decimal Quantity { get; set; }
    public decimal ReceivedQuantity { get; set; }
    public decimal PendingQuantity { get; set; }
    public decimal Price { get; set; }
    public decimal Discount { get; set; }
    public bool IsSerialized { get; set; }
    /// <summary>
    /// Starts empty rather than null.
    /// </summary>
    public List<string> Serials { get; set; } = new();
}
