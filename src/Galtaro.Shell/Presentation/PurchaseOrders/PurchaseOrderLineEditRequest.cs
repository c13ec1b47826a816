using Galtaro.Shell.Presentation.Orders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Boxes a purchase-order line row + edited grid column for <c>editorProps</c>.
/// </summary>
public readonly record struct PurchaseOrderLineEditRequest(
    PurchaseOrderLineRow Row,
    OrderItemEditField Field)
{
    /// <summary>
    /// Lets a request be passed wherever a row is expected; the edited field is dropped in the
    /// conversion.
    /// </summary>
    public static implicit operator PurchaseOrderLineRow(PurchaseOrderLineEditRequest r) => r.Row;
}
