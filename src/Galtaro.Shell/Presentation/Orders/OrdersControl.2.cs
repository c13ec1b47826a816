using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Orders management view — orders list with order detail.
/// Supports search, date, status and type filtering.
/// </summary>
public sealed partial class OrdersControl : UserControl, IDisposable
{
	/// <summary>
	/// Horizontal panel that lays out the active filter chips.
	/// </summary>
	private static ItemsPanelTemplate CreateFilterChipsPanelTemplate() =>
		new ItemsPanelTemplate(() => new StackPanel
		{
			Orientation = Orientation.Horizontal,
			Spacing = 4,
		});

	/// <summary>
	/// A single filter chip showing the bound item as text.
	/// </summary>
	private static DataTemplate CreateFilterChipTemplate() =>
		new DataTemplate(() =>
		{
			// Both resource lookups run each time a chip is created and throw if either key is
			// missing from the application resources.
			var label = new TextBlock
			{
				FontSize = (double)Application.Current.Resources["GaltaroFontSizeBody"],
			};
			// A Binding with no path binds the whole data context, so each chip shows the item
			// itself as text, taken from its ToString.
			label.SetBinding(TextBlock.TextProperty, new Binding());

			return new Border
			{
				Style = (Style)Application.Current.Resources["GaltaroFilterChipStyle"],
				Child = label,
			};
		});
}
