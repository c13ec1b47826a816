/*
 * Shows one purchase order line row taken from DataContext and recursively builds a nested control
 * for each child row, down to a depth limit. Each nested control's delete, serials and edit events
 * are re-raised by its parent with the parent as sender, so a listener on the top control receives
 * requests from every level. A pointer press records its horizontal position, and the following
 * card click turns that position into the field to edit.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Shell.Presentation.Orders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed partial class PurchaseOrderLineItemControl : UserControl
{
	/// <summary>
	/// With 4, rows at depths 0 through 3 get controls.
	/// </summary>
	public const int DefaultMaxDepth = 4;

	public int Depth { get; set; }

	public int MaxDepth { get; set; } = DefaultMaxDepth;

	public event EventHandler<PurchaseOrderLineRow>? DeleteRequested;
	public event EventHandler<PurchaseOrderLineEditRequest>? EditRequested;
	public event EventHandler<PurchaseOrderLineRow>? SerialsRequested;

	/// <summary>
	/// Horizontal press position relative to EditTarget, used once by the next card click; null
	/// means no press was recorded.
	/// </summary>
	private double? _pressX;
	/// <summary>
	/// Kept so the forwarding handlers can be detached when children are rebuilt.
	/// </summary>
	private readonly List<PurchaseOrderLineItemControl> _childControls = new();

	public PurchaseOrderLineItemControl()
	{
		InitializeComponent();
		DataContextChanged += OnDataContextChanged;
		// Registered with handledEventsToo, so the position is recorded even if an inner element
		// marks the press handled.
		EditTarget.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, e) =>
			_pressX = e.GetCurrentPoint(EditTarget).Position.X), true);
	}

	private PurchaseOrderLineRow? Row => DataContext as PurchaseOrderLineRow;

	private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
	{
		BuildChildren();
		UpdateDeleteButtonVisibility();
	}

	private void UpdateDeleteButtonVisibility()
	{
		// Only the top-level control can show delete.
		DeleteButton.Visibility = Depth == 0 && Row?.ShowDelete == true
			? Visibility.Visible
			: Visibility.Collapsed;
	}

	private void BuildChildren()
	{
		// Detach first so discarded children stop forwarding events through this control.
		foreach (var child in _childControls)
		{
			child.DeleteRequested -= OnChildDeleteRequested;
			child.SerialsRequested -= OnChildSerialsRequested;
			child.EditRequested -= OnChildEditRequested;
		}
		_childControls.Clear();
		ChildrenPanel.Children.Clear();

		var row = Row;
		if (row == null || !row.HasChildren)
		{
			return;
		}

		// At Depth 3 with MaxDepth 4, 3 + 1 >= 4, so no children are built.
		if (Depth + 1 >= MaxDepth)
		{
			return;
		}

		foreach (var child in row.Children)
		{
			var childControl = new PurchaseOrderLineItemControl
			{
				Depth = Depth + 1,
				MaxDepth = MaxDepth
			};
			childControl.DeleteRequested += OnChildDeleteRequested;
			childControl.SerialsRequested += OnChildSerialsRequested;
			childControl.EditRequested += OnChildEditRequested;
			// Set after Depth and MaxDepth, since the rebuild it triggers reads both.
			childControl.DataContext = child;
			_childControls.Add(childControl);
			ChildrenPanel.Children.Add(childControl);
		}
	}

	private void Expand_Click(object sender, RoutedEventArgs e)
	{
		var row = Row;
		if (row != null)
		{
			row.IsExpanded = !row.IsExpanded;
		}
	}

	private void Card_Click(object sender, RoutedEventArgs e)
	{
		var field = ClickedFieldAt(_pressX);
		// Cleared so a later click with no press, such as from the keyboard, maps to None.
		_pressX = null;
		var row = Row;
		if (row != null)
		{
			EditRequested?.Invoke(this, new PurchaseOrderLineEditRequest(row, field));
		}
	}

	private OrderItemEditField ClickedFieldAt(double? x)
	{
		if (x is not double value)
		{
			return OrderItemEditField.None;
		}

		// Checked in order and the first hit wins, with 6 pixels of slack on each side: product at
		// 0 with width 200 spans -6 to 206, quantity at 210 spans 204 onward, so x = 205 picks
		// Description.
		var fields = new[]
		{
			(Element: (FrameworkElement)ProductCell, Field: OrderItemEditField.Description),
			(Element: (FrameworkElement)QtyCell, Field: OrderItemEditField.Quantity),
			(Element: (FrameworkElement)PriceCell, Field: OrderItemEditField.Price),
		};
		foreach (var entry in fields)
		{
			if (entry.Element.Visibility != Visibility.Visible || entry.Element.ActualWidth <= 0)
			{
				continue;
			}
			var origin = entry.Element.TransformToVisual(EditTarget).TransformPoint(new Windows.Foundation.Point(0, 0));
			if (value >= origin.X - 6 && value <= origin.X + entry.Element.ActualWidth + 6)
			{
				return entry.Field;
			}
		}
		return OrderItemEditField.None;
	}

	private void Delete_Click(object sender, RoutedEventArgs e)
	{
		var row = Row;
		if (row != null)
		{
			DeleteRequested?.Invoke(this, row);
		}
	}

	private void Serials_Click(object sender, RoutedEventArgs e)
	{
		var row = Row;
		if (row != null)
		{
			SerialsRequested?.Invoke(this, row);
		}
	}

	/// <summary>
	/// The row is passed on unchanged, so the top listener gets the nested row while seeing this
	/// control as sender.
	/// </summary>
	private void OnChildDeleteRequested(object? sender, PurchaseOrderLineRow row)
	{
		DeleteRequested?.Invoke(this, row);
	}

	private void OnChildSerialsRequested(object? sender, PurchaseOrderLineRow row)
	{
		SerialsRequested?.Invoke(this, row);
	}

	private void OnChildEditRequested(object? sender, PurchaseOrderLineEditRequest request)
	{
		EditRequested?.Invoke(this, request);
	}
}
