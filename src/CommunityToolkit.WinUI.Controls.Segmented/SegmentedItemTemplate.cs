/*
 * Builds in code an element tree for a segmented item: a root grid holds a centered grid whose
 * icon box sits in its first column and whose content presenter sits in its second. The parts
 * carry PART_ names, so they can be found by name once the tree is in place.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace CommunityToolkit.WinUI.Controls;

/// <summary>
/// Builds the visual tree used as the template of a <see cref="SegmentedItem"/>.
/// </summary>
internal static class SegmentedItemTemplate
{
    /// <summary>
    /// Each call creates new elements, so no two items share one tree.
    /// </summary>
    public static UIElement Build()
    {
        var root = new Grid
        {
            Name = "PART_Root",
        };

        var contentHolder = new Grid
        {
            Name = "ContentHolder",
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Stretch,
            ColumnSpacing = 8d,
        };
        // Both columns are Auto-sized, so each is only as wide as its content, with the 8-unit
        // spacing between icon and content.
        contentHolder.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Auto) });
        contentHolder.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Auto) });

        // The Viewbox scales the icon to a fixed width of 16. It sets no column, so it stays in
        // column 0.
        var iconBox = new Viewbox
        {
            Name = "PART_IconBox",
            Width = 16d,
            VerticalAlignment = VerticalAlignment.Center,
            Child = new ContentPresenter
            {
                Name = "PART_IconPresenter",
            },
        };
        contentHolder.Children.Add(iconBox);

        var contentPresenter = new ContentPresenter
        {
            Name = "PART_ContentPresenter",
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Column 1 places the content to the right of the icon.
        Grid.SetColumn(contentPresenter, 1);
        contentHolder.Children.Add(contentPresenter);

        root.Children.Add(contentHolder);

        return root;
    }
}
