/*
 * Builds, in code rather than XAML, the row template for a list of maintenance schedules. Each row
 * is a five-column grid: three text columns bound to the item's name, schedule and duration, then
 * two icon buttons wired to edit and delete handlers.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products
{
	public sealed partial class ProductsControl : UserControl
	{
		/// <summary>
		/// The template takes a factory, so BuildScheduleItem runs once for each realized item, and
		/// every row gets its own grid, bindings and handlers.
		/// </summary>
		private DataTemplate ScheduleItemTemplate()
		{
			return new DataTemplate(BuildScheduleItem);
		}

		private UIElement BuildScheduleItem()
		{
			var grid = new Grid
			{
				ColumnSpacing = 12.0,
				Padding = new Thickness(0, 4, 0, 4),
			};
			// The Auto button columns are sized first, and the leftover width is split 2:1:1. For
			// example, 400 px left over gives 200, 100 and 100.
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

			var nameText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
				TextWrapping = TextWrapping.Wrap,
			};
			// The binding has no Source, so it resolves against the row's DataContext, which is
			// the list item.
			nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("ProductMaintenanceName") });
			grid.Children.Add(nameText);

			var scheduleText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
			};
			Grid.SetColumn(scheduleText, 1);
			scheduleText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Schedule") });
			grid.Children.Add(scheduleText);

			var durationText = new TextBlock
			{
				VerticalAlignment = VerticalAlignment.Center,
			};
			Grid.SetColumn(durationText, 2);
			durationText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Duration") });
			grid.Children.Add(durationText);

			var editButton = new HyperlinkButton
			{
				Content = CreateSymbolIcon("\uE70F"),
			};
			Grid.SetColumn(editButton, 3);
			editButton.Click += EditSchedule_Click;
			// A pathless Binding puts the whole row item in Tag, where a click handler can reach
			// it through the sender.
			editButton.SetBinding(FrameworkElement.TagProperty, new Binding());
			grid.Children.Add(editButton);

			var deleteButton = new HyperlinkButton
			{
				Content = CreateSymbolIcon("\uE74D"),
			};
			Grid.SetColumn(deleteButton, 4);
			deleteButton.Click += DeleteSchedule_Click;
			deleteButton.SetBinding(FrameworkElement.TagProperty, new Binding());
			grid.Children.Add(deleteButton);

			return grid;
		}

		private static FontIcon CreateSymbolIcon(string glyph)
		{
			var icon = new FontIcon
			{
				Glyph = glyph,
				FontSize = 12.0,
			};
			// If there is no application, the resource is missing or it is not a FontFamily, the
			// icon keeps FontIcon's default font.
			if (Application.Current?.Resources != null
				&& Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var fontFamily)
				&& fontFamily is FontFamily symbolFont)
			{
				icon.FontFamily = symbolFont;
			}
			return icon;
		}
	}
}
