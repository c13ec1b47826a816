namespace Galtaro.Data.Dto.Orders.Fulfillment;

/// <summary>
/// The kind of an order fulfillment status.
/// </summary>
public enum OrderFulfillmentStatusKindEnum
{
    Pending,
}
