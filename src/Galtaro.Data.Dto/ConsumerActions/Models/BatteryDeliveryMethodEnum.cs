namespace Galtaro.Data.Dto.ConsumerActions.Models;

/// <summary>
/// How a renewed battery reaches the customer.
/// </summary>
public enum BatteryDeliveryMethodEnum
{
}
