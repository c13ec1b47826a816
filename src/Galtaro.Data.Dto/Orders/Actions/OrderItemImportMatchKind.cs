namespace Galtaro.Data.Dto.Orders.Actions;

/// <summary>
/// How an imported order line was matched.
/// </summary>
public enum OrderItemImportMatchKind
{
    Ambiguous,
    RoundedQty,
}
