namespace Galtaro.Data.Dto.Orders.Actions;

/// <summary>
/// The kind of an order action.
/// </summary>
public enum OrderActionTypeEnum
{
    ImportCsvOrderItems,
    // A Pay Now link copied from the order screen (the order-actions editor's second kind).
    PayLink,
}
