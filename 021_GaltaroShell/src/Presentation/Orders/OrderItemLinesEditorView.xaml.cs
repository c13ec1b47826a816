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

/// <summary>
/// Direction an edit moves to the next cell.
/// </summary>
public enum OrderLineCellMove
{
    /// <summary>
    /// Next and Previous move along the row; Down and Up move between lines.
    /// </summary>
    Next,
    Previous,
    Down,
    Up
}
