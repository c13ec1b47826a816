namespace Galtaro.Data.Dto.PurchaseOrders;

/// <summary>
/// A line to add to a purchase order.
/// </summary>
public class AddPurchaseOrderItemRequestDto
{
}
