using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Serial-filter dropdown payload for the items table.
/// HeaderVisibility reflects the ShowHeader flag.
/// </summary>
public sealed record SerialOption(string Serial, int LocationId, string LocationName, bool ShowHeader)
{
	/// <summary>
	/// Lets the dropdown template bind the header's visibility directly, without a converter.
	/// </summary>
	public Visibility HeaderVisibility => ShowHeader ? Visibility.Visible : Visibility.Collapsed;
	public override string ToString() => Serial;
}

/// <summary>
/// Request to edit one field of an Items row.
/// </summary>
public readonly record struct OrderItemEditRequest(
    OrderItemRow Row,
    OrderItemEditField Field)
{
    /// <summary>
    /// Lets a request be passed wherever an OrderItemRow is expected. The field being edited is
    /// dropped in that conversion.
    /// </summary>
    public static implicit operator OrderItemRow(OrderItemEditRequest r) => r.Row;
}
