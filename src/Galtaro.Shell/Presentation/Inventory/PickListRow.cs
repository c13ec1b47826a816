/*
 * Wraps a pick-list item with the quantity already in move, exposing formatted quantities and a
 * status colour for display.
 */
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Inventory;

namespace Galtaro.Shell.Presentation.Inventory;

public sealed class PickListRow
{
    public PickListRow(PickListItemDto dto, decimal inMoveQuantity)
    {
        Dto = dto;
        InMoveQuantity = inMoveQuantity;
    }

    public PickListItemDto Dto { get; }
    public decimal InMoveQuantity { get; }

    public string Sku => Dto.Sku;
    public string ProductName => Dto.ProductName;
    /// <summary>
    /// Clamped at zero: short 5 with 7 in move gives -2, shown as a tick rather than a negative
    /// count.
    /// </summary>
    public decimal Remaining => Math.Max(0m, Dto.ShortQuantity - InMoveQuantity);
    /// <summary>
    /// The 0.## format drops trailing zeros, so 3.50 shows as 3.5.
    /// </summary>
    public string RequiredDisplay => $"{Dto.RequiredQuantity:0.##}";
    public string OnHandDisplay => $"{Dto.OnHandQuantity:0.##}";
    public string InMoveDisplay => $"{InMoveQuantity:0.##}";
    public string RemainingDisplay => Remaining == 0 ? "✓" : $"{Remaining:0.##}";

    /// <summary>
    /// Builds a new brush on each read.
    /// </summary>
    public Brush RemainingBrush => new SolidColorBrush(
        Remaining == 0
            ? Microsoft.UI.Colors.ForestGreen
            : Microsoft.UI.Colors.Chocolate);
}
