/*
 * Builds in code the data template for one bundle item row: a grid with four text columns bound to
 * properties of the row's item, and two icon buttons wired to the edit and delete handlers. Each
 * button's Tag is bound to the row's item.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl
{
	private DataTemplate CreateBundleItemTemplate()
	{
		return new DataTemplate(() =>
		{
			var grid = new Grid
			{
				ColumnSpacing = 12.0,
				Padding = new Thickness(0.0, 4.0, 0.0, 4.0),
			};

			// The first column is 2* and the next three are 1*. For example, 500 px of star space
			// gives 200, 100, 100 and 100 px. The icon columns take only their content width.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2.0, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.0, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var productName = CreateBundleItemCell("ProductName", 0);
			// NoWrap keeps long product names from growing the row's height.
			productName.TextWrapping = TextWrapping.NoWrap;
			grid.Children.Add(productName);
			grid.Children.Add(CreateBundleItemCell("Quantity", 1));
			grid.Children.Add(CreateBundleItemCell("Price", 2));
			grid.Children.Add(CreateBundleItemCell("Discount", 3));

			var editButton = CreateBundleItemButton("\uE70F", 4);
			editButton.Click += EditBundleItem_Click;
			grid.Children.Add(editButton);

			var deleteButton = CreateBundleItemButton("\uE74D", 5);
			deleteButton.Click += DeleteBundleItem_Click;
			grid.Children.Add(deleteButton);

			return grid;
		});
	}

	private static TextBlock CreateBundleItemCell(string path, int column)
	{
		var textBlock = new TextBlock
		{
			VerticalAlignment = VerticalAlignment.Center,
		};
		Grid.SetColumn(textBlock, column);
		// A path-only binding resolves against the DataContext, which inside a template is the
		// row's item.
		textBlock.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(path) });
		return textBlock;
	}

	private static HyperlinkButton CreateBundleItemButton(string glyph, int column)
	{
		var icon = new FontIcon
		{
			Glyph = glyph,
			FontSize = 12.0,
		};
		// If there is no application or no such resource, `== true` is false and the icon keeps
		// its default font.
		if (Application.Current?.Resources.TryGetValue("SymbolThemeFontFamily", out var fontFamily) == true
			&& fontFamily is FontFamily symbolFont)
		{
			icon.FontFamily = symbolFont;
		}

		var button = new HyperlinkButton
		{
			Content = icon,
		};
		Grid.SetColumn(button, column);
		// An empty Binding has no path, so Tag receives the whole DataContext item.
		button.SetBinding(FrameworkElement.TagProperty, new Binding());
		return button;
	}
}
