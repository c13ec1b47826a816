/*
 * Delete outcome: whether it happened, plus an optional reason string.
 */
namespace Galtaro.Data.Dto.PurchaseOrders;

public class PurchaseOrderDeleteResultDto
{
	public bool Deleted { get; set; }
	public string? Reason { get; set; }
}
