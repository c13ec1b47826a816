/*
 * Return details for one order item: the reason, the return-to-inventory type, and any replacement
 * type and product.
 */
namespace Galtaro.Data.Dto.Orders;

public class OrderItemReturnDto
{
    public int OrderItemId { get; set; }

    public int ReturnReasonId { get; set; }

    public int ReturnToInventoryTypeId { get; set; }

    public int ReplacementTypeId { get; set; }

    public int ReplaceWithProductId { get; set; }

    public string? Notes { get; set; }
}
