/*
 * Builds, in code rather than XAML, the item template for a list whose rows each show a bound
 * name, a status badge, a busy ring and a Resolve button. The template delegate calls the row
 * builder for each use, and every row's button gets the same click handler, so that handler can
 * tell rows apart only through its sender. Brushes, sizes and the converter come from application
 * resources looked up by key.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace QuickBooksOnline.Presentation.BillSend;

public sealed partial class BillSendControl : UserControl
{
	/// <summary>
	/// The lambda runs the builder afresh each time the template is used, so rows never share
	/// element instances.
	/// </summary>
	private static DataTemplate CreateResolveRowTemplate(RoutedEventHandler resolveClick) =>
		new DataTemplate(() => BuildResolveRow(resolveClick));

	private static UIElement BuildResolveRow(RoutedEventHandler resolveClick)
	{
		var nameText = new TextBlock
		{
			FontWeight = FontWeights.SemiBold,
			FontSize = 13,
			VerticalAlignment = VerticalAlignment.Center
		};
		Grid.SetColumn(nameText, 0);
		// Bindings resolve against each row's data item, which needs Name, DisplayStatus,
		// IsResolving and RowOpacity properties.
		nameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Name") });

		// The resource value must be a double, or the cast throws while the row is built.
		var statusText = new TextBlock
		{
			FontWeight = FontWeights.SemiBold,
			FontSize = (double)Resource("GaltaroFontSizeCaption")
		};
		statusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("DisplayStatus") });

		var statusBadge = new Border
		{
			Padding = new Thickness(6, 2, 6, 2),
			CornerRadius = new CornerRadius(3),
			Background = (Brush)Resource("ControlFillColorTertiaryBrush"),
			Child = statusText
		};
		Grid.SetColumn(statusBadge, 1);

		var resolvingRing = new ProgressRing
		{
			IsActive = true,
			Width = 14,
			Height = 14
		};
		Grid.SetColumn(resolvingRing, 2);
		// The ring stays active; only its visibility follows IsResolving through the converter.
		resolvingRing.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("IsResolving"),
			Converter = (IValueConverter)Resource("BoolToVisibilityConverter")
		});

		var resolveButton = new Button
		{
			Content = "Resolve",
			Padding = new Thickness(8, 2, 8, 2),
			FontSize = (double)Resource("GaltaroFontSizeCaption")
		};
		Grid.SetColumn(resolveButton, 3);
		resolveButton.Click += resolveClick;

		// Column 0 takes the leftover width while the other three size to their content, so a long
		// name never pushes the button out.
		var grid = new Grid { ColumnSpacing = 12 };
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
		grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
		grid.Children.Add(nameText);
		grid.Children.Add(statusBadge);
		grid.Children.Add(resolvingRing);
		grid.Children.Add(resolveButton);

		var row = new Border
		{
			Padding = new Thickness(10, 8, 10, 8),
			CornerRadius = new CornerRadius(4),
			BorderThickness = new Thickness(1),
			BorderBrush = (Brush)Resource("CardStrokeColorDefaultBrush"),
			Background = (Brush)Resource("CardBackgroundFillColorDefaultBrush"),
			Child = grid
		};
		// Opacity applies to the whole row, button included.
		row.SetBinding(UIElement.OpacityProperty, new Binding { Path = new PropertyPath("RowOpacity") });

		return row;
	}

	/// <summary>
	/// Looks only in the application's resources, not in this control's own.
	/// </summary>
	private static object Resource(string key) => Application.Current.Resources[key];
}
