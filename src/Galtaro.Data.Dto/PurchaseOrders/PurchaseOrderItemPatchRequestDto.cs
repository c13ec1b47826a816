namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// Changes to a purchase order line; null leaves a field as it is.
/// </summary>
public class PurchaseOrderItemPatchRequestDto
{
    public decimal? Quantity { get; set; }
    public decimal? Discount { get; set; }
    public decimal? Price { get; set; }
    public string? Description { get; set; }
}
