/*
 * Every field is nullable, letting a patch leave any of the dates, courier, tracking, location or
 * shipping amount unset.
 */
namespace Galtaro.Data.Dto.PurchaseOrders;

public class PurchaseOrderPackingSlipPatchRequestDto
{
	public DateTime? DateShipped { get; set; }
	public DateTime? DateReceived { get; set; }
	public string? Courier { get; set; }
	public string? TrackingNumber { get; set; }
	public int? InventoryLocationId { get; set; }
	public decimal? ShippingAmount { get; set; }
}
