namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// Changes to a purchase order; null leaves a field as it is.
/// </summary>
public class PurchaseOrderPatchRequestDto
{
    public DateOnly? PurchaseOrderDate { get; set; }
    public int? PurchaseOrderTypeId { get; set; }
    public int? OrderTermId { get; set; }
    public string? Notes { get; set; }
}
