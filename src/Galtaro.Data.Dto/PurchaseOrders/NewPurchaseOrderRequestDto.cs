namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// A new purchase order: standalone lines, or order lines to buy for.
/// </summary>
public class NewPurchaseOrderRequestDto
{
    public bool Standalone { get; set; }
    public List<AddPurchaseOrderItemRequestDto> StandaloneItems { get; set; } = new();
    public List<int> SourceItems { get; set; } = new();
}
