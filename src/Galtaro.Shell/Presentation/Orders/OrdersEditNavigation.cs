using Microsoft.UI.Xaml;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>Request to pick a line's product, anchored at a view element.</summary>
public readonly record struct OrderLineProductPick(OrderItemRow Row, FrameworkElement Anchor);

/// <summary>Request to move the current cell of the order-items table.</summary>
public readonly record struct OrderLineCellNavigation(OrderItemRow Row, OrderItemEditField Field, OrderLineCellMove Move);

/// <summary>A requested cell step.</summary>
public enum OrderLineCellMove { Next, Prev, ArrowRight, ArrowLeft, ArrowDown, ArrowUp, OnNewRowPlaceholder }
