/*
 * Builds in code the row template for a list of product commissions, plus the small icon helper
 * its buttons use. Each row shows three text columns bound to the item's properties and two
 * buttons whose Tag is bound to the whole item, so the click handlers wired here can tell which
 * commission a row holds. The icon font is taken from application resources when one is available.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.Localization;
using Uno.Extensions.Localization;
using global::Uno.UI;

using Windows.UI;
using Galtaro.Common;
using Galtaro.Loggers;
using Galtaro.Common.Extensions;
using Galtaro.Shell;
using Galtaro.Shell.Data.Domain.Inventory.Products.Commissions;
using Galtaro.Shell.Data.Domain.Maintenance.Products;

public sealed partial class ProductsControl : UserControl
{
    /// <summary>
    /// Row layout of the commissions list: name, calculation type, multiplier, edit and delete.
    /// </summary>
    private DataTemplate CreateCommissionItemTemplate()
    {
        // The factory builds a fresh grid each time the template is loaded, so each row gets its
        // own elements and its own handler subscriptions; the relative bindings resolve against
        // the row's data item.
        return new DataTemplate(() =>
        {
            var grid = new Grid
            {
                ColumnSpacing = 12,
                Padding = new Thickness(0, 4, 0, 4)
            };
            // Star widths share the space left after the two Auto button columns at 2:1:1, so 400
            // pixels left over gives 200 for the name and 100 each for type and multiplier.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            var nameText = new TextBlock
            {
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap
            };
            // This text sits in column 0 by default, so it needs no SetColumn, and it wraps so
            // that a long name makes the row taller.
            nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CommissionName") });
            grid.Children.Add(nameText);

            var calculationTypeText = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(calculationTypeText, 1);
            calculationTypeText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CommissionCalculationTypeName") });
            grid.Children.Add(calculationTypeText);

            var multiplierText = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(multiplierText, 2);
            multiplierText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Multiplier") });
            grid.Children.Add(multiplierText);

            var editButton = new HyperlinkButton { Content = CreateSymbolIcon("\uE70F") };
            Grid.SetColumn(editButton, 3);
            editButton.Click += EditCommission_Click;
            // A Binding with no path sets Tag to the row's data item itself, which is how the
            // click handler finds the commission to act on.
            editButton.SetBinding(FrameworkElement.TagProperty, new Binding());
            grid.Children.Add(editButton);

            var deleteButton = new HyperlinkButton { Content = CreateSymbolIcon("\uE74D") };
            Grid.SetColumn(deleteButton, 4);
            deleteButton.Click += DeleteCommission_Click;
            deleteButton.SetBinding(FrameworkElement.TagProperty, new Binding());
            grid.Children.Add(deleteButton);

            return grid;
        });
    }

    private static FontIcon CreateSymbolIcon(string glyph)
    {
        var icon = new FontIcon
        {
            Glyph = glyph,
            FontSize = 12
        };
        // If the resource is missing or is not a FontFamily, the icon keeps its default font
        // family.
        if (Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var fontFamily) && fontFamily is FontFamily family)
        {
            icon.FontFamily = family;
        }
        return icon;
    }
}
