/*
 * Builds, in code rather than markup, the card that the import tab's review list shows for each
 * row. CreateReviewRowTemplate wraps BuildReviewRowCard in a DataTemplate, so each item the
 * template is applied to gets a freshly built card. Each card binds to its row by property name
 * through the OneTime and OneWay helpers and takes its look from application-wide styles via
 * FindStyle. User picks in the choice box reach OnRowChoiceSelectionChanged.
 */
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

/// <summary>
/// Import docking tab. Each row under review is shown as a card with its number, a status chip,
/// its text, optional details and a choice of what to do with the row when the import runs.
/// </summary>
public sealed partial class ImportControl : UserControl, IClosableControl
{
    public void CloseDockingTab()
    {
    }

    /// <summary>
    /// Item template for a single review row.
    /// </summary>
    private DataTemplate CreateReviewRowTemplate() => new DataTemplate(BuildReviewRowCard);

    private UIElement BuildReviewRowCard()
    {
        // Four columns: a fixed 56-pixel column for the number, an auto column for the chip, a
        // star column for the title, and an auto column for the choice box. Two auto rows put the
        // detail text under the chip and title.
        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(56, GridUnitType.Pixel) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var rowNumber = new TextBlock
        {
            VerticalAlignment = VerticalAlignment.Top,
            Style = FindStyle("GaltaroSupportingTextStyle"),
        };
        // The number spans both rows so it stays beside the detail line too.
        Grid.SetRowSpan(rowNumber, 2);
        rowNumber.SetBinding(TextBlock.TextProperty, OneTime("RowNumber"));
        grid.Children.Add(rowNumber);

        var chipText = new TextBlock { Style = FindStyle("GaltaroChipTextStyle") };
        chipText.SetBinding(TextBlock.TextProperty, OneTime("StatusText"));
        var chip = new Border
        {
            VerticalAlignment = VerticalAlignment.Top,
            Child = chipText,
        };
        Grid.SetColumn(chip, 1);
        // The row supplies a whole Style for the chip border, so each status can look different.
        chip.SetBinding(FrameworkElement.StyleProperty, OneTime("StatusStyle"));
        grid.Children.Add(chip);

        var title = new TextBlock
        {
            TextTrimming = TextTrimming.CharacterEllipsis,
            Style = FindStyle("GaltaroBodyTextStyle"),
        };
        Grid.SetColumn(title, 2);
        title.SetBinding(TextBlock.TextProperty, OneTime("Title"));
        grid.Children.Add(title);

        var detail = new TextBlock
        {
            Margin = new Thickness(0, 4, 0, 0),
            TextWrapping = TextWrapping.Wrap,
            Style = FindStyle("GaltaroCaptionTextStyle"),
        };
        Grid.SetRow(detail, 1);
        Grid.SetColumn(detail, 1);
        // Spanning columns 1 and 2 lets the detail text wrap under both the chip and the title.
        Grid.SetColumnSpan(detail, 2);
        detail.SetBinding(TextBlock.TextProperty, OneTime("Detail"));
        // OneTime bindings read the row's values when the card gets its data context, and later
        // changes on the same row are not shown.
        detail.SetBinding(UIElement.VisibilityProperty, OneTime("DetailVisibility"));
        grid.Children.Add(detail);

        var choice = new ComboBox
        {
            MinWidth = 170,
            VerticalAlignment = VerticalAlignment.Top,
            DisplayMemberPath = "Text",
        };
        Grid.SetRowSpan(choice, 2);
        Grid.SetColumn(choice, 3);
        choice.SetBinding(ItemsControl.ItemsSourceProperty, OneTime("Choices"));
        // OneWay, so a user pick is not written back through the binding and reaches the row only
        // through the SelectionChanged handler.
        choice.SetBinding(Selector.SelectedItemProperty, OneWay("Choice"));
        choice.SetBinding(UIElement.VisibilityProperty, OneWay("ChoiceVisibility"));
        // A binding with no path sets Tag to the row object itself, so the handler can get the row
        // from the sender.
        choice.SetBinding(FrameworkElement.TagProperty, new Binding { Mode = BindingMode.OneTime });
        choice.SelectionChanged += OnRowChoiceSelectionChanged;
        ToolTipService.SetToolTip(choice, "What to do with this row when the import runs");
        grid.Children.Add(choice);

        return new Border
        {
            Style = FindStyle("GaltaroListCardStyle"),
            Child = grid,
        };
    }

    private static Binding OneTime(string path) => new Binding { Path = new PropertyPath(path), Mode = BindingMode.OneTime };

    private static Binding OneWay(string path) => new Binding { Path = new PropertyPath(path), Mode = BindingMode.OneWay };

    /// <summary>
    /// A key whose value is not a Style makes this cast throw.
    /// </summary>
    private static Style FindStyle(string key) => (Style)Application.Current.Resources[key];
}
