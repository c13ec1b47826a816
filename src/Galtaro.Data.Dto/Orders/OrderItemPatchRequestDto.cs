/*
 * Partial update for one order item. Every field is nullable, so a request can carry only the
 * values it sets.
 */
namespace Galtaro.Data.Dto.Orders;

public class OrderItemPatchRequestDto
{
    public decimal? Quantity { get; set; }

    public decimal? Discount { get; set; }

    public decimal? Price { get; set; }

    public string? Description { get; set; }

    public bool? IsTaxable { get; set; }

    public string? SerialNumber { get; set; }

    public int? InventoryLocationId { get; set; }

    public int? UpsellEntityId { get; set; }

    public bool? Show { get; set; }
}
