/*
 * Wires up CleanupControl's layout elements in code: each SetUp method stores or styles one
 * element and binds its properties to data-context paths. Styles and brushes are looked up by key,
 * checking the control's own resources before the application's, and a missing resource leaves the
 * element's existing value unchanged.
 */
namespace QuickBooksOnline.Presentation.Cleanup;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;

public sealed partial class CleanupControl : global::Microsoft.UI.Xaml.Controls.UserControl
{
	/// <summary>
	/// Returns null when neither dictionary has the key, so callers test the result's type before
	/// using it.
	/// </summary>
	private object FindLayoutResource(string key)
	{
		if (Resources.TryGetValue(key, out var local))
		{
			return local;
		}

		if (Application.Current?.Resources is { } appResources && appResources.TryGetValue(key, out var global))
		{
			return global;
		}

		return null;
	}

	private void SetUpBulkActionButton(SplitButton button)
	{
		BulkActionButton = button;
		if (FindLayoutResource("SplitButtonStyle") is Style style)
		{
			button.Style = style;
		}
		// The binding has no explicit source, so it resolves CanBulkResolve against the inherited
		// DataContext.
		button.SetBinding(Control.IsEnabledProperty, new Binding { Path = new PropertyPath("CanBulkResolve") });
		button.Click += BulkActionButton_Click;
	}

	private void SetUpPagingControl(PagingControl pager)
	{
		PagingCtrl = pager;
		Grid.SetRow(pager, 5);
		pager.SetBinding(PagingControl.TotalItemCountProperty, new Binding { Path = new PropertyPath("FilteredCount") });
		// TwoWay, so page changes made in the pager are written back to CurrentPage and PageSize.
		pager.SetBinding(PagingControl.CurrentPageProperty, new Binding { Path = new PropertyPath("CurrentPage"), Mode = BindingMode.TwoWay });
		pager.SetBinding(PagingControl.PageSizeProperty, new Binding { Path = new PropertyPath("PageSize"), Mode = BindingMode.TwoWay });
	}

	private void SetUpWaitingPlaceholder(TextBlock placeholder)
	{
		if (FindLayoutResource("TextFillColorSecondaryBrush") is Microsoft.UI.Xaml.Media.Brush foreground)
		{
			placeholder.Foreground = foreground;
		}
		placeholder.SetBinding(UIElement.VisibilityProperty, new Binding
		{
			Path = new PropertyPath("ShowWaitingPlaceholder"),
			Converter = FindLayoutResource("BoolToVisibilityConverter") as IValueConverter,
		});
	}

	/// <summary>
	/// Header cards go in grid row 0 and content cards in row 2.
	/// </summary>
	private void SetUpCardBorder(Border border, int row)
	{
		Grid.SetRow(border, row);
		if (FindLayoutResource("CardStrokeColorDefaultBrush") is Microsoft.UI.Xaml.Media.Brush stroke)
		{
			border.BorderBrush = stroke;
		}
		if (FindLayoutResource("SemiOpaqueCardBackgroundBrush") is Microsoft.UI.Xaml.Media.Brush background)
		{
			border.Background = background;
		}
	}

	private void SetUpHeaderCard(Border border) => SetUpCardBorder(border, 0);

	private void SetUpContentCard(Border border) => SetUpCardBorder(border, 2);

	private void SetUpActivityLog(ActivityLogPanel panel)
	{
		ActivityLog = panel;
	}
}
