/*
 * Builds the visual tree for one purchase-order row in code: a toggle button on the left and a
 * stack of header, type and date lines on the right. Every text and icon visibility is bound by
 * path to the row's data context, so each tree shows whichever item it is given. Styling from
 * application resources is looked up through FindResource and the two Apply helpers. These leave
 * the control's defaults in place when a key is missing or holds another type.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed partial class PurchaseOrdersControl : UserControl
{
	/// <summary>
	/// Each call creates a new tree that is not shared. The bindings set no Source, so they resolve
	/// against the DataContext that the hosting list gives the returned root.
	/// </summary>
	private Grid CreateOrderItemTemplateContent()
	{
		// This is null if the key is absent or is not an IValueConverter, and both icon bindings
		// then get no converter.
		var visibilityConverter = FindResource("BoolToVisibilityConverter") as IValueConverter;

		var root = new Grid
		{
			Padding = new Thickness(4d, 5d),
			ColumnSpacing = 4d,
			HorizontalAlignment = HorizontalAlignment.Stretch,
		};
		root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		// Column 0 sizes to the 26-pixel toggle button, and column 1 takes all remaining width for
		// the details.
		root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

		var expandedIcon = new FontIcon { FontSize = 12d, Glyph = "\uE70D" };
		expandedIcon.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("IsExpanded"),
			Converter = visibilityConverter,
		});

		var collapsedIcon = new FontIcon { FontSize = 12d, Glyph = "\uE76C" };
		// This uses the same path as expandedIcon and differs only by the invert parameter, so the
		// converter decides which of the two stacked icons shows for a given IsExpanded.
		collapsedIcon.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("IsExpanded"),
			Converter = visibilityConverter,
			ConverterParameter = "invert",
		});

		// Both icons share one cell and overlap, so only their visibility tells them apart.
		var iconHost = new Grid();
		iconHost.Children.Add(expandedIcon);
		iconHost.Children.Add(collapsedIcon);

		var toggleButton = new Button
		{
			Background = new SolidColorBrush(Colors.Transparent),
			BorderThickness = new Thickness(0d),
			Padding = new Thickness(2d),
			MinWidth = 0d,
			Width = 26d,
			Height = 26d,
			VerticalAlignment = VerticalAlignment.Top,
			Content = iconHost,
		};
		Grid.SetColumn(toggleButton, 0);
		toggleButton.Click += OnToggleExpandedClick;
		ToolTipService.SetToolTip(toggleButton, "Show packing slips");
		root.Children.Add(toggleButton);

		var details = new StackPanel { Spacing = 3d };
		Grid.SetColumn(details, 1);

		var header = new Grid { ColumnSpacing = 8d };
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		// The empty star column takes the leftover width, which pushes the total in column 3 to
		// the right edge while the display text and badge stay left. For example, a 300-pixel
		// header with 200 pixels of auto content and 3 gaps of 8 pixels leaves 76 pixels for this
		// spacer.
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
		header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

		var displayText = new TextBlock
		{
			FontWeight = FontWeights.SemiBold,
			VerticalAlignment = VerticalAlignment.Center,
		};
		Grid.SetColumn(displayText, 0);
		displayText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Display") });
		header.Children.Add(displayText);

		var statusText = new TextBlock
		{
			FontSize = 10d,
			FontWeight = FontWeights.SemiBold,
			Foreground = new SolidColorBrush(Colors.White),
		};
		statusText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusLabel") });

		var statusBadge = new Border
		{
			Background = new SolidColorBrush(Colors.SteelBlue),
			CornerRadius = new CornerRadius(8d),
			Padding = new Thickness(8d, 1d),
			VerticalAlignment = VerticalAlignment.Center,
			Child = statusText,
		};
		Grid.SetColumn(statusBadge, 1);
		header.Children.Add(statusBadge);

		var totalText = new TextBlock
		{
			FontWeight = FontWeights.SemiBold,
			VerticalAlignment = VerticalAlignment.Center,
		};
		Grid.SetColumn(totalText, 3);
		totalText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("TotalDisplay") });
		header.Children.Add(totalText);

		details.Children.Add(header);

		var typeRow = new Grid();
		typeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
		typeRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });

		var typeNameText = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
		typeNameText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("TypeName") });
		ApplyCaptionFontSize(typeNameText);

		var typeBadge = new Border
		{
			CornerRadius = new CornerRadius(4d),
			Padding = new Thickness(6d, 2d),
			HorizontalAlignment = HorizontalAlignment.Left,
			VerticalAlignment = VerticalAlignment.Center,
			Child = typeNameText,
		};
		Grid.SetColumn(typeBadge, 0);
		// The pattern match leaves the badge without a background, instead of failing, when the
		// brush resource is absent.
		if (FindResource("SystemFillColorNeutralBackgroundBrush") is Brush typeBadgeBackground)
		{
			typeBadge.Background = typeBadgeBackground;
		}
		typeRow.Children.Add(typeBadge);

		var countsText = new TextBlock
		{
			VerticalAlignment = VerticalAlignment.Center,
			HorizontalAlignment = HorizontalAlignment.Right,
		};
		Grid.SetColumn(countsText, 1);
		countsText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CountsDisplay") });
		ApplyCaptionFontSize(countsText);
		ApplySecondaryForeground(countsText);
		typeRow.Children.Add(countsText);

		details.Children.Add(typeRow);

		var dateText = new TextBlock();
		dateText.Inlines.Add(new Run { Text = "Ordered " });
		dateText.Inlines.Add(new Run { Text = " " });
		var dateRun = new Run();
		// Run is not a FrameworkElement and has no SetBinding, so the binding is attached through
		// BindingOperations.
		BindingOperations.SetBinding(dateRun, Run.TextProperty, new Binding { Path = new PropertyPath("DateDisplay") });
		dateText.Inlines.Add(dateRun);
		ApplyCaptionFontSize(dateText);
		ApplySecondaryForeground(dateText);
		details.Children.Add(dateText);

		root.Children.Add(details);

		return root;
	}

	/// <summary>
	/// This searches only Application.Current.Resources, not this control's or its ancestors'
	/// resources, and returns null for an unknown key.
	/// </summary>
	private static object? FindResource(string key)
		=> Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

	private static void ApplyCaptionFontSize(TextBlock textBlock)
	{
		// Only a value boxed as double matches, so any other stored type leaves the font size
		// unchanged.
		if (FindResource("GaltaroFontSizeCaption") is double captionSize)
		{
			textBlock.FontSize = captionSize;
		}
	}

	private static void ApplySecondaryForeground(TextBlock textBlock)
	{
		// If the resource is missing or is not a Brush, the text keeps its inherited foreground.
		if (FindResource("TextFillColorSecondaryBrush") is Brush secondaryBrush)
		{
			textBlock.Foreground = secondaryBrush;
		}
	}
}
