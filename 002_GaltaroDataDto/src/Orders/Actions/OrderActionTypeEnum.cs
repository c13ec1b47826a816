namespace Galtaro.Data.Dto.Orders.Actions;

/// <summary>
/// The kind of an order action.
/// </summary>
public enum OrderActionTypeEnum
{
    ImportCsvOrderItems,
}
