namespace Galtaro.Data.Dto.Orders.Enums;

/// <summary>
/// Where an order tax rate came from.
/// </summary>
public enum OrderTaxSourceEnum
{
}
