/*
 * Pairs one configuration type with whether the order item has been configured for it.
 */
using Galtaro.Data.Dto.Orders.Enums;

namespace Galtaro.Data.Dto.Orders;

public class OrderItemConfigStatusDto
{
    public OrderItemConfigTypeEnum Type { get; set; }
    public bool IsConfigured { get; set; }
}
