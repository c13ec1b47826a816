using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Column scheme and responsive collapse logic for the Items Table.
///
/// Layout (7 cols): Product | Description | Upsell | Qty | Price | Disc | Ext
///
///   0 Product     — takes the remaining width in compact mode
///   1 Description — collapsed in compact mode
///   2 Upsell      — shown or hidden by ApplyUpsell; collapsed in compact mode
///   3 Qty         — collapsed in compact mode
///   4 Price       — collapsed in compact mode
///   5 Disc        — collapsed in compact mode
///   6 Ext         — always visible
///
/// Thresholds:
///   HideUpsellBelow (900px) / ShowUpsellAbove (940px) → upsell column hidden / shown
///   CollapseBelow (640px) / RestoreAbove (680px)      → compact layout entered / left
/// </summary>
internal static class OrderItemColumns
{
    // Column widths for the wide layout, indexed by column.
    public static readonly GridLength[] WideWidths =
    [
        new GridLength(150),         // 0 Product
        new GridLength(1, GridUnitType.Star), // 1 Description
        new GridLength(110),         // 2 Upsell (restored when upsell visible)
        new GridLength(64),          // 3 Qty
        new GridLength(80),          // 4 Price
        new GridLength(56),          // 5 Disc
        new GridLength(84),          // 6 Ext
    ];

    // Upsell column index.
    public const int Upsell = 2;
    public const int Qty = 3;
    public const int Price = 4;
    public const int Disc = 5;
    public const int Ext = 6;
    public const int Description = 1;
    public const int Product = 0;

    /// <summary>
    /// Hiding and showing use different widths. A width between 900 and 940 meets neither
    /// threshold.
    /// </summary>
    public const double HideUpsellBelow = 900;
    public const double ShowUpsellAbove = 940;

    // Column-collapse fallback thresholds.
    public const double CollapseBelow = 640;
    /// <summary>
    /// As with Upsell, collapsing and restoring are 40px apart, at 640 and 680.
    /// </summary>
    public const double RestoreAbove = 680;

    /// <summary>
    /// Shows or hides the Upsell column.
    /// </summary>
    public static void ApplyUpsell(Grid grid, bool show)
    {
        // Grids with three or fewer columns have no Upsell column, so they are left unchanged.
        if (grid.ColumnDefinitions.Count <= Upsell)
        {
            return;
        }

        // The column gets zero width instead of being removed, so the indexes of Qty, Price, Disc
        // and Ext stay the same.
        grid.ColumnDefinitions[Upsell].Width = show ? WideWidths[Upsell] : new GridLength(0);

        foreach (FrameworkElement child in grid.Children.OfType<FrameworkElement>())
        {
            int column = Grid.GetColumn(child);
            if (column == Upsell)
            {
                child.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

    /// <summary>
    /// Fallback column collapse for narrow panel widths (&lt; 640px).
    /// Product takes the remaining width, Ext keeps its width, and the columns in between are collapsed.
    /// </summary>
    public static void ApplyCompact(Grid grid, bool narrow)
    {
        // The loop stops at whichever is shorter, WideWidths or the grid's columns. Columns past
        // index 6 are never touched.
        for (int i = 0; i < WideWidths.Length && i < grid.ColumnDefinitions.Count; i++)
        {
            ColumnDefinition col = grid.ColumnDefinitions[i];
            // Leaving compact mode restores every wide width, including Upsell's 110px. Call
            // ApplyUpsell afterwards if the Upsell column should stay hidden.
            col.Width = narrow
                ? (i switch
                {
                    Product => new GridLength(1, GridUnitType.Star),
                    Ext => WideWidths[Ext],
                    _ => new GridLength(0),
                })
                : WideWidths[i];
        }

        foreach (FrameworkElement child in grid.Children.OfType<FrameworkElement>())
        {
            int column = Grid.GetColumn(child);
            // Columns 1 to 5 include Upsell, so leaving compact mode also makes Upsell children
            // visible again.
            if (column is >= Description and <= Disc)
            {
                child.Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
