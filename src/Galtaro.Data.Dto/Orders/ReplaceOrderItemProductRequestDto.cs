/*
 * Names the product that should replace an order item's current product.
 */
namespace Galtaro.Data.Dto.Orders;

public class ReplaceOrderItemProductRequestDto
{
    public int ProductId { get; set; }
}
