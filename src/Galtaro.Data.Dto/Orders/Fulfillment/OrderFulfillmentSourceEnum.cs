namespace Galtaro.Data.Dto.Orders.Fulfillment;

/// <summary>
/// What changed an order fulfillment status.
/// </summary>
public enum OrderFulfillmentSourceEnum
{
}
