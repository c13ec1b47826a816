namespace Galtaro.Shell.Presentation.Orders;

/// <summary>One editable cell of an order item line.</summary>
public enum OrderItemEditField
{
    /// <summary>
    /// None means no cell is currently being edited.
    /// </summary>
    None,
    Description,
    Quantity,
    Price,
    Discount,
    Serial,
    Upsell,
    Show
}

