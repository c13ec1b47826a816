namespace Galtaro.Data.Dto.Orders.Actions;

/// <summary>
/// Status of one line of an order item import.
/// </summary>
public enum OrderItemImportLineStatus
{
    Matched,
}
