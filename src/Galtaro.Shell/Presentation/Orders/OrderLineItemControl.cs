using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderLineItemControl : UserControl
{
	public const int DefaultMaxDepth = 4;

	private readonly List<OrderLineItemControl> _childControls = new();

	public int MaxDepth { get; set; } = DefaultMaxDepth;

	public event EventHandler<OrderItemRow>? EditRequested;
	public event EventHandler<Data.Dto.Orders.OrderInformationDto>? Configured;
	public event EventHandler<string>? ConfirmationRequested;
	public event EventHandler<OrderItemRow>? SerialRequested;
	public event EventHandler<OrderItemRow>? DeleteRequested;

	public int Depth { get; set; }

	// Tracks the row we're currently subscribed to so we can unsubscribe
	// before rebinding. Without this, every DataContext swap (virtualized
	// list recycling a container, or the ancestor rebuilding its children
	// in BuildChildren) would stack a new handler on the new row while
	// leaving the old one dangling there forever.
	private OrderItemRow? _subscribedRow;

	private OrderItemRow? Row => DataContext as OrderItemRow;

	public OrderLineItemControl()
	{
		this.InitializeComponent();
		DataContextChanged += OnDataContextChanged;
		this.Loaded += OnLoaded;
		this.Unloaded += OnUnloaded;

		// The exit width is higher than the enter width, so widths between 360 and 384 keep the
		// current layout instead of flipping back and forth near one edge.
		Helpers.WidthBreakpoint.Attach(this, collapseBelow: 360d, restoreAbove: 384d, stacked =>
		{
			// Stacked: InfoPanel spans all four columns, qty/price/ext move
			// onto their own line beneath. Unstacked: columns aligned.
			Grid.SetColumnSpan(InfoPanel, stacked ? 4 : 1);
			var rowIndex = stacked ? 1 : 0;
			Grid.SetRow(QtyText, rowIndex);
			Grid.SetRow(PriceText, rowIndex);
			Grid.SetRow(ExtText, rowIndex);
		});
	}

	private void OnLoaded(object sender, RoutedEventArgs e)
	{
		if (_subscribedRow is null && Row is { } row)
		{
			_subscribedRow = row;
			row.PropertyChanged += OnRowPropertyChanged;
			UpdateDeleteButtonVisibility();
		}
	}

	private void OnUnloaded(object sender, RoutedEventArgs e)
	{
		if (_subscribedRow is not null)
		{
			_subscribedRow.PropertyChanged -= OnRowPropertyChanged;
			_subscribedRow = null;
		}
	}

	private void OnDataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
	{
		// BuildChildren runs on every DataContext change, including a change to null, so stale
		// child controls are dropped even when no row is bound.
		BuildChildren();

		// Unsubscribe from the previous row before resubscribing — containers
		// get recycled by the virtualized list, and ancestor controls rebuild
		// their child controls on every BuildChildren pass. Without this,
		// handlers pile up on rows that have been swapped out.
		if (_subscribedRow is not null)
		{
			_subscribedRow.PropertyChanged -= OnRowPropertyChanged;
		}

		_subscribedRow = Row;
		if (_subscribedRow is not null)
		{
			_subscribedRow.PropertyChanged += OnRowPropertyChanged;
		}

		UpdateDeleteButtonVisibility();
		UpdateConfigIndicator();
	}

	// ---- Configuration entry point -------------------------------------

	// The config-indicator button (warning style when the item needs attention,
	// configured style otherwise) opens the configuration dialog — first-time
	// entry or review, same dialog either way.
	[SuppressMessage("Minor Code Smell", "S3168:\"async\" methods should not return \"void\"", Justification = "WinUI event handler - fire-and-forget on the UI thread.")]
	private async void ConfigIndicator_Click(object sender, RoutedEventArgs e)
	{
		if (Row is not { } row)
		{
			return;
		}

		var dialog = new OrderItemConfigDialog(row) { XamlRoot = XamlRoot };
		await dialog.ShowAsync();
		if (dialog.Result is { } configured)
		{
			// Configured is raised only when the dialog returns a result. The confirmation message
			// follows it and is skipped when empty.
			Configured?.Invoke(this, configured);

			if (dialog.ConfirmationMessage is { Length: > 0 } message)
			{
				ConfirmationRequested?.Invoke(this, message);
			}
		}
	}

	private void UpdateConfigIndicator()
	{
		var row = Row;
		if (row is null || !row.ShowConfigIndicator)
		{
			ConfigIndicatorButton.Visibility = Visibility.Collapsed;
			return;
		}

		var needsAttention = row.ConfigNeedsAttention;
		ConfigIndicatorButton.Style = (Style)Application.Current.Resources[
			needsAttention ? "GaltaroWarningButtonStyle" : "GaltaroConfiguredButtonStyle"];
		ToolTipService.SetToolTip(ConfigIndicatorButton, needsAttention
			? "Configure this item"
			: "Review or edit configuration");

		ConfigIndicatorButton.Visibility = Visibility.Visible;
	}

	// ---- Visibility toggling on row state ------------------------------

	private void OnRowPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
	{
		// Only IsEditable changes affect Delete visibility here. The config indicator is refreshed
		// only when the DataContext changes, not when the row's properties change.
		if (e.PropertyName == nameof(OrderItemRow.IsEditable))
		{
			UpdateDeleteButtonVisibility();
		}
	}

	private void UpdateDeleteButtonVisibility()
	{
		// When no permission service is resolved, the null result fails the == true check, so
		// Delete stays hidden.
		var deleteAllowed = Services.ServiceLocator.GetService<Services.Permissions.IPermissionService>()
			?.HasPermission(Galtaro.Data.Dto.Security.PermissionEnum.OrdersCreate) == true;

		DeleteButton.Visibility =
			Depth == 0 && Row is { IsEditable: true } && deleteAllowed
				? Visibility.Visible
				: Visibility.Collapsed;
	}

	// ---- Dynamic children ----------------------------------------------

	private void BuildChildren()
	{
		// Handlers on the old child controls are detached before the list is cleared, so discarded
		// children can no longer bubble events through this control.
		foreach (var child in _childControls)
		{
			child.EditRequested -= OnChildEditRequested;
			child.Configured -= OnChildConfigured;
			child.ConfirmationRequested -= OnChildConfirmationRequested;
			child.SerialRequested -= OnChildSerialRequested;
		}
		_childControls.Clear();
		ChildrenPanel.Children.Clear();

		var row = Row;
		if (row is null || !row.HasChildren)
		{
			return;
		}
		// Children are built only while their depth stays below MaxDepth. With the default of 4,
		// depths 0–3 exist, so a depth-3 control never builds its own children; rows past that
		// limit get no nested control.
		if (Depth + 1 >= MaxDepth)
		{
			return;
		}

		foreach (var child in row.Children)
		{
			// Each child inherits MaxDepth, so one limit applies to the whole tree however it was
			// set on the root.
			var childControl = new OrderLineItemControl { Depth = Depth + 1, MaxDepth = MaxDepth };
			childControl.EditRequested += OnChildEditRequested;
			childControl.Configured += OnChildConfigured;
			childControl.ConfirmationRequested += OnChildConfirmationRequested;
			childControl.SerialRequested += OnChildSerialRequested;
			// Handlers are attached before DataContext is set, because setting it raises
			// DataContextChanged on the child, which builds that child's own children right away.
			childControl.DataContext = child;
			_childControls.Add(childControl);
			ChildrenPanel.Children.Add(childControl);
		}
	}

	// ---- Click handlers -------------------------------------------------

	private void Card_Click(object sender, RoutedEventArgs e)
	{
		if (Row is { } row)
		{
			EditRequested?.Invoke(this, row);
		}
	}

	private void Expand_Click(object sender, RoutedEventArgs e)
	{
		if (Row is { } row)
		{
			row.IsExpanded = !row.IsExpanded;
		}
	}

	private void Delete_Click(object sender, RoutedEventArgs e)
	{
		if (Row is { } row)
		{
			DeleteRequested?.Invoke(this, row);
		}
	}

	private void Serial_Click(object sender, RoutedEventArgs e)
	{
		if (Row is { } row)
		{
			SerialRequested?.Invoke(this, row);
		}
	}

	// One of the collapsed component lines flags a part that still needs a
	// serial. Expand this row's region and raise the prompt for that exact
	// component row — it carries its own order item, so the dialog ends up
	// keyed to the right line.
	private void CompressedSerial_Click(object sender, RoutedEventArgs e)
	{
		// The sender's DataContext is the ItemsRepeater item, not this control's row, and that is
		// why a click in the compressed summary can target a single component.
		if ((sender as FrameworkElement)?.DataContext is not OrderItemComponentLine component)
		{
			return;
		}

		if (Row is { } parentRow)
		{
			parentRow.IsExpanded = true;
		}

		// This raises the prompt with the component's own row, not this control's row, so the
		// dialog is keyed to that component line.
		SerialRequested?.Invoke(this, component.Row);
	}

	private void OnChildEditRequested(object? sender, OrderItemRow row) =>
		EditRequested?.Invoke(this, row);

	private void OnChildConfigured(object? sender, Data.Dto.Orders.OrderInformationDto order) =>
		Configured?.Invoke(this, order);

	private void OnChildConfirmationRequested(object? sender, string message) =>
		ConfirmationRequested?.Invoke(this, message);

	private void OnChildSerialRequested(object? sender, OrderItemRow row) =>
		SerialRequested?.Invoke(this, row);
}
