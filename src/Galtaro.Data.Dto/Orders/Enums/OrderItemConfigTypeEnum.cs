namespace Galtaro.Data.Dto.Orders.Enums;

/// <summary>
/// The configuration an order item needs.
/// </summary>
public enum OrderItemConfigTypeEnum
{
    Return,
    BatteryPlan,
}
