/*
 * Request body carrying a single decimal quantity for a packing-slip item.
 */
namespace Galtaro.Data.Dto.PurchaseOrders;

public class PurchaseOrderPackingSlipItemQuantityRequestDto
{
	public decimal Quantity { get; set; }
}
