/*
 * Code-behind for an orders screen that pairs an order list with an order editor and a product
 * picker. OnLoaded runs once: it resolves the view model, subscribes to the model's reactive
 * values and wires the editor, picker and paging control. Each model update is applied on the UI
 * thread. A selection travels from the list to Model.SelectAsync, comes back through the
 * SelectedOrderId feed, and that feed drives the detail panes, the highlighted row and the editor.
 * Public calls made before loading are held in pending fields and applied in OnLoaded. The filter
 * controls are read into one OrderListFilter that replaces the model's filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrdersControl : UserControl, IDisposable
{
    public OrdersControl()
    {
        this.InitializeComponent();

        // Going back to the list clears the model's selection; before OnLoaded has set DataContext
        // this does nothing.
        MasterDetail.BackToMasterRequested += async (_, _) =>
        {
            if (DataContext is OrdersViewModel vm)
                await vm.Model.SelectAsync(null);
        };

        // OnLoaded removes itself on first run, so a control that is unloaded and loaded again is
        // not wired twice.
        Loaded += OnLoaded;
    }

    /// <summary>
    /// Does nothing when no view model has been attached yet.
    /// </summary>
    public void Dispose()
    {
        (DataContext as OrdersViewModel)?.Model.Dispose();
    }

    /// <summary>
    /// Before loading, the id is only stored, and OnLoaded sets it on the model; a second early
    /// call overwrites the first.
    /// </summary>
    public async global::System.Threading.Tasks.Task SelectOrderAsync(int orderId)
    {
        if (DataContext is OrdersViewModel vm)
        {
            await vm.Model.SelectedOrderId.SetAsync(orderId);
        }
        else
        {
            _pendingSelectOrderId = orderId;
        }
    }

    /// <summary>
    /// Works like SelectOrderAsync, but the event-mode chrome is hidden at once in both branches,
    /// since it touches only controls.
    /// </summary>
    public async global::System.Threading.Tasks.Task LoadForEventAsync(int eventId)
    {
        if (DataContext is OrdersViewModel vm)
        {
            await vm.Model.ScopeEventId.SetAsync(eventId);
        }
        else
        {
            _pendingScopeEventId = eventId;
        }
        ApplyEventModeChrome();
    }

    public async global::System.Threading.Tasks.Task RefreshAsync()
    {
        if (DataContext is OrdersViewModel vm)
            await vm.Model.RefreshAsync();
    }

    public async global::System.Threading.Tasks.Task ClearSelectionAsync()
    {
        if (DataContext is OrdersViewModel vm)
            await vm.Model.SelectAsync(null);
    }

    /// <summary>
    /// Last SelectedOrderId value seen on the UI thread; ApplyHighlight and the selection handler
    /// compare rows against it.
    /// </summary>
    private int? _selectedOrderId;
    /// <summary>
    /// Held until OnLoaded, which clears it once the value is passed to the model.
    /// </summary>
    private int? _pendingSelectOrderId;
    private int? _pendingScopeEventId;
    /// <summary>
    /// Set only while ApplyHighlight changes SelectedItem itself, so OrdersList_SelectionChanged
    /// does not feed that change back to the model.
    /// </summary>
    private bool _suppressSelectionChanged;
    /// <summary>
    /// Belongs to the newest keystroke; each keystroke cancels the one before it.
    /// </summary>
    private CancellationTokenSource? _searchDebounceCts;
    /// <summary>
    /// True during a multi-direction add, so the per-item toasts give way to one combined toast.
    /// </summary>
    private bool _suppressAddToast;
    /// <summary>
    /// Pane state saved when the picker is forced shut; null means nothing is saved.
    /// </summary>
    private bool? _pickerOpenBeforeForce;

    /// <summary>
    /// In event mode, hide the search box, the filter controls and the paging.
    /// </summary>
    private void ApplyEventModeChrome()
    {
        if (this.SearchBox != null) this.SearchBox.Visibility = Visibility.Collapsed;
        if (this.FilterToggleButton != null) this.FilterToggleButton.Visibility = Visibility.Collapsed;
        if (this.FilterFieldsPanel != null) this.FilterFieldsPanel.Visibility = Visibility.Collapsed;
        if (this.OrdersPaging != null) this.OrdersPaging.Visibility = Visibility.Collapsed;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        Loaded -= OnLoaded;

        // Uses the provider reached through navigation, or the static locator when there is none;
        // GetRequiredService throws if the view model is not registered.
        IServiceProvider sp = this.GetServiceProvider()
                              ?? ServiceLocator.ServiceProvider;

        OrdersViewModel viewModel = sp.GetRequiredService<OrdersViewModel>();
        DataContext = viewModel;

        // Not awaited; any failure is caught inside LoadFilterListsAsync.
        LoadFilterListsAsync(sp);

        // Every feed callback here queues its work on DispatcherQueue because it sets control
        // properties.
        viewModel.Model.IsBusy.ForEach((busy, ct) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                ListSpinner.IsActive = busy;
                ListSpinner.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
            });
            return ValueTask.CompletedTask;
        });

        // A product picked in the picker is added to the order once for each
        // chosen direction.
        OrderProductPicker.ProductChosen += async (_, chosen) =>
        {
            IReadOnlyList<OrderAddDirection?> directions = this.ResolveAddDirections();
            // With both directions chosen, AddProductAsync runs twice and raises ItemAdded twice.
            // The flag mutes those two toasts and the code after the loop shows one. The finally
            // block clears the flag even if an add throws.
            _suppressAddToast = directions.Count > 1;
            try
            {
                foreach (OrderAddDirection? direction in directions)
                    await OrderEditor.AddProductAsync(chosen, direction);
            }
            finally
            {
                _suppressAddToast = false;
            }
            if (directions.Count > 1)
                AddToast.Show($"Added {chosen.Name} to both sides");
        };

        OrderEditor.OrderLoaded += OnEditorOrderLoaded;

        OrderEditor.ItemAdded += (_, name) =>
        {
            if (!_suppressAddToast)
                AddToast.Show($"Added {name}");
        };

        // A change to the order's post state re-fetches the list so its row follows.
        OrderEditor.OrderPostStateChanged += async (_, _) =>
        {
            if (DataContext is OrdersViewModel viewModel)
                await viewModel.Model.RefreshAsync();
        };

        // Only a positive id counts as an order: null or 0 closes both detail panes and loads the
        // editor with null.
        viewModel.Model.SelectedOrderId.ForEach((orderId, ct) =>
        {
            DispatcherQueue.TryEnqueue(async () =>
            {
                _selectedOrderId = orderId;
                bool hasOrder = orderId is > 0;
                MasterDetail.ShowDetail(hasOrder);
                ProductMasterDetail.ShowDetail(hasOrder);
                ApplyHighlight();
                await OrderEditor.LoadOrderAsync(hasOrder ? orderId : null);
            });
            return ValueTask.CompletedTask;
        });

        // As row containers are realized, for example after a re-fetch or a page change, the open
        // order's row is selected again.
        OrdersList.ContainerContentChanging += (_, _) => ApplyHighlight();

        // The event scope is applied before the pending selection, and both tasks are discarded
        // rather than awaited.
        if (_pendingScopeEventId is int pendingScope)
        {
            _pendingScopeEventId = null;
            _ = viewModel.Model.ScopeEventId.SetAsync(pendingScope);
            ApplyEventModeChrome();
        }

        if (_pendingSelectOrderId is int pendingId)
        {
            _pendingSelectOrderId = null;
            _ = viewModel.Model.SelectedOrderId.SetAsync(pendingId);
        }

        // Paging: server reports totals; sync into control.
        OrdersPaging.CurrentPage = 1;
        // Initial size; the PageSize feed replaces it when the model holds a different value.
        OrdersPaging.PageSize = 50;

        viewModel.Model.TotalCount.ForEach((total, ct) =>
        {
            DispatcherQueue.TryEnqueue(() => OrdersPaging.TotalItemCount = total);
            return ValueTask.CompletedTask;
        });

        viewModel.Model.CurrentPage.ForEach((page, ct) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                // Setting CurrentPage fires the callback registered below, which writes back to
                // the model; skipping equal values keeps the two from echoing each other.
                if (OrdersPaging.CurrentPage != page)
                    OrdersPaging.CurrentPage = page;
            });
            return ValueTask.CompletedTask;
        });

        viewModel.Model.PageSize.ForEach((size, ct) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                if (OrdersPaging.PageSize != size)
                    OrdersPaging.PageSize = size;
            });
            return ValueTask.CompletedTask;
        });

        // Reverse direction: the control's page or size changes are pushed into the model's state.
        OrdersPaging.RegisterPropertyChangedCallback(
            PagingControl.CurrentPageProperty, async (_, _) =>
            {
                if (DataContext is OrdersViewModel vm)
                    await vm.Model.CurrentPage.UpdateAsync(_ => OrdersPaging.CurrentPage);
            });

        OrdersPaging.RegisterPropertyChangedCallback(
            PagingControl.PageSizeProperty, async (_, _) =>
            {
                if (DataContext is OrdersViewModel vm)
                    await vm.Model.PageSize.UpdateAsync(_ => OrdersPaging.PageSize);
            });
    }

    /// <summary>
    /// Nothing is deleted if there is no view model, the sender has no row, or the dialog closes
    /// any way other than its primary button.
    /// </summary>
    private async void OrderDelete_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not OrdersViewModel vm) return;
        // Deletes the order of the row the button sits on.
        if ((sender as FrameworkElement)?.DataContext is not OrderListRow order) return;

        ContentDialog dialog = this.BuildDialog(
            "Delete Order",
            $"Order #{order.Id} ({order.OrderTypeName}) will be deleted. This cannot be undone.",
            primary: "Delete");
        if (await dialog.ShowAsync() != ContentDialogResult.Primary) return;

        await vm.Model.DeleteOrderAsync(order.Id, returnBatteries: false);
    }

    private ContentDialog BuildDialog(string title, string content,
        string? primary = null, string close = "Cancel", bool defaultClose = false)
    {
        // The default button is Primary only when a primary text is given and defaultClose is
        // false. For example, BuildDialog("Delete Order", …, primary: "Delete") defaults to
        // Delete, and any other call defaults to Close.
        ContentDialog dialog = new()
        {
            Title = title,
            Content = content,
            CloseButtonText = close,
            XamlRoot = this.XamlRoot,
            DefaultButton = primary is not null && !defaultClose
                ? ContentDialogButton.Primary
                : ContentDialogButton.Close
        };
        if (primary is not null) dialog.PrimaryButtonText = primary;

        // Uses the app-wide dialog style when the resource exists and is a Style; otherwise the
        // platform default applies.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out object style)
            && style is Style contentStyle)
        {
            dialog.Style = contentStyle;
        }

        return dialog;
    }

    private async void OnEditorOrderLoaded(object? sender, OrderInformationDto? order)
    {
        // Products can be added only to a loaded order whose status id is not 2; a null order or
        // status 2 disables the picker.
        bool isOpen = order?.OrderStatusId == 2;
        bool hasLoadedOrder = order is not null && !isOpen;

        OrderProductPicker.PricingCompanyId = order?.CompanyId;

        // Picker visibility/disable state is controlled by hasLoadedOrder.
        // The pane's open state is remembered while the picker is disabled
        // and restored once products can be added again.
        if (hasLoadedOrder)
        {
            ProductMasterDetail.ShowPaneToggle = true;
            OrderProductPicker.IsEnabled = true;
            if (_pickerOpenBeforeForce is { } wasOpen)
            {
                ProductMasterDetail.SetPaneOpen(wasOpen);
                _pickerOpenBeforeForce = null;
            }
        }
        else
        {
            // The state is saved only on the first disable, so later disabling loads do not
            // overwrite it with the forced-closed state.
            if (_pickerOpenBeforeForce is null)
                _pickerOpenBeforeForce = ProductMasterDetail.IsPaneOpen;
            ProductMasterDetail.ShowPaneToggle = false;
            ProductMasterDetail.SetPaneOpen(false);
            OrderProductPicker.IsEnabled = false;
        }

        // The direction choice appears only for addable orders whose type has both incoming and
        // outgoing sides. Outgoing is pre-checked when neither box is checked.
        bool bidirectional = order?.OrderType is { HasIncoming: true, HasOutgoing: true }
                             && hasLoadedOrder;
        AddDirectionPanel.Visibility = bidirectional ? Visibility.Visible : Visibility.Collapsed;
        if (bidirectional
            && OutgoingDirectionCheck.IsChecked != true
            && IncomingDirectionCheck.IsChecked != true)
        {
            OutgoingDirectionCheck.IsChecked = true;
        }

        // The editor raises this for every change of its order (a line, a payment, the header): the list
        // re-fetches so the order's card and the grand totals follow it (OrdersModel.RefreshAsync).
        if (order is not null && DataContext is OrdersViewModel viewModel)
            await viewModel.Model.RefreshAsync();
    }

    /// <summary>
    /// With the panel hidden this returns a single null, so the editor receives no direction.
    /// Otherwise it returns the checked directions, Outgoing first. If none is checked it falls
    /// back to Outgoing, so the result always has at least one entry.
    /// </summary>
    private IReadOnlyList<OrderAddDirection?> ResolveAddDirections()
    {
        if (AddDirectionPanel.Visibility != Visibility.Visible)
            return new OrderAddDirection?[] { null };

        List<OrderAddDirection?> directions = [];
        if (OutgoingDirectionCheck.IsChecked == true)
            directions.Add(OrderAddDirection.Outgoing);
        if (IncomingDirectionCheck.IsChecked == true)
            directions.Add(OrderAddDirection.Incoming);
        if (directions.Count == 0)
            directions.Add(OrderAddDirection.Outgoing);
        return directions;
    }

    private async void OrdersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Ignores the SelectedItem change made by ApplyHighlight.
        if (_suppressSelectionChanged) return;
        if (DataContext is not OrdersViewModel viewModel) return;

        OrderListRow? selected = (sender as ListView)?.SelectedItem as OrderListRow;
        // The list drops its selection when the re-fetch replaces the open order's row, after that row's
        // container was realized (for the last row no later container re-applies it): the order stays open
        // and ApplyHighlight, queued, selects the new row.
        if (selected is null && e.RemovedItems.OfType<OrderListRow>().Any(r => r.Id == _selectedOrderId))
        {
            DispatcherQueue.TryEnqueue(ApplyHighlight);
            return;
        }
        await viewModel.Model.SelectAsync(selected);
    }

    private void ApplyHighlight()
    {
        // The target is the current row whose id matches the open order. If the id is not positive
        // or the row is not among the loaded items, target is null and the selection is cleared.
        OrderListRow? target = _selectedOrderId is int id && id > 0
            ? OrdersList.Items.OfType<OrderListRow>().FirstOrDefault(r => r.Id == id)
            : null;
        // Leaving an equal selection alone avoids raising SelectionChanged for nothing.
        if (Equals(OrdersList.SelectedItem, target)) return;
        _suppressSelectionChanged = true;
        try { OrdersList.SelectedItem = target; }
        finally { _suppressSelectionChanged = false; }
    }

    private void FilterToggle_Click(object sender, RoutedEventArgs e)
    {
        FilterFieldsPanel.Visibility = FilterFieldsPanel.Visibility == Visibility.Visible
            ? Visibility.Collapsed
            : Visibility.Visible;
    }

    private void FilterClose_Click(object sender, RoutedEventArgs e)
    {
        FilterFieldsPanel.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Date and combo changes apply at once; only the search text is debounced.
    /// </summary>
    private async void Filter_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        await this.ApplyFiltersAsync();
    }

    private async void Filter_ComboChanged(object sender, SelectionChangedEventArgs e)
    {
        await this.ApplyFiltersAsync();
    }

    /// <summary>
    /// Returned as a Task, but OnLoaded does not await it; the catch below swallows every
    /// exception.
    /// </summary>
    private async Task LoadFilterListsAsync(IServiceProvider sp)
    {
        try
        {
            // The type and status lists come from the lookup cache, each headed by an "(Any)" entry
            // with id 0; ApplyFiltersAsync maps 0 (and any non-positive id) to a null filter.
            await FillOrderTypeCombosAsync(sp);

            // Events explicitly instructed us to load their orders before our async filter lists resolved.
            if (DataContext is OrdersViewModel vm && await vm.Model.ScopeEventId > 0)
                ApplyEventModeChrome();
        }
        catch
        {
            // Filter lists are a convenience; the list still loads without them.
        }
    }

    /// <summary>
    /// Debounce: typing "a" and then "b" within 300 ms cancels the first delay, which returns
    /// through TaskCanceledException. Only the "b" call reaches ApplyFiltersAsync.
    /// </summary>
    private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        _searchDebounceCts?.Cancel();
        CancellationTokenSource cts = new();
        _searchDebounceCts = cts;

        try
        {
            await Task.Delay(300, cts.Token);
        }
        catch (TaskCanceledException)
        {
            return;
        }

        // Covers cancellation that arrives after the delay finished but before this line ran.
        if (!cts.IsCancellationRequested)
            await this.ApplyFiltersAsync();
    }

    private async void ClearFilters_Click(object sender, RoutedEventArgs e)
    {
        // Resets every control to its empty state, with the combos on their id 0 "(Any)" entry,
        // then applies the filter once here.
        SearchBox.Text = string.Empty;
        FromPicker.Date = null;
        ToPicker.Date = null;
        TypeCombo.SelectedValue = 0;
        StatusCombo.SelectedValue = 0;
        await this.ApplyFiltersAsync();
    }

    /// <summary>
    /// Lists a chip for each active filter only. Type and status chips need a positive id and a DTO
    /// as the selected item. Dates use month/day/year without zero padding.
    /// </summary>
    private void UpdateFilterChips()
    {
        List<string> chips = [];

        if (FromPicker.Date is { } fromDate)
            chips.Add($"From: {fromDate:M/d/yyyy}");

        if (ToPicker.Date is { } toDate)
            chips.Add($"To: {toDate:M/d/yyyy}");

        if (TypeCombo.SelectedValue is int typeId && typeId > 0)
        {
            OrderTypeDto? typeDto = TypeCombo.SelectedItem as OrderTypeDto;
            if (typeDto is not null) chips.Add($"Type: {typeDto.Name}");
        }

        if (StatusCombo.SelectedValue is int statusId && statusId > 0)
        {
            OrderStatusDto? statusDto = StatusCombo.SelectedItem as OrderStatusDto;
            if (statusDto is not null) chips.Add($"Status: {statusDto.Name}");
        }

        if (!string.IsNullOrWhiteSpace(SearchBox.Text))
            chips.Add($"Search: {SearchBox.Text.Trim()}");

        // The chip row is hidden when no filter is active.
        FilterChips.ItemsSource = chips;
        FilterChips.Visibility = chips.Count > 0
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    /// <summary>
    /// Chips are refreshed even before a view model exists.
    /// </summary>
    private async Task ApplyFiltersAsync()
    {
        UpdateFilterChips();

        if (DataContext is not OrdersViewModel viewModel) return;

        // DateOnly.FromDateTime keeps only the calendar date of the picker's DateTime, dropping
        // its time part.
        DateOnly? from = FromPicker.Date is { } fromDate
            ? DateOnly.FromDateTime(fromDate.DateTime)
            : null;

        DateOnly? to = ToPicker.Date is { } toDate
            ? DateOnly.FromDateTime(toDate.DateTime)
            : null;

        // Non-positive ids, including the "(Any)" 0, and a blank search all become null.
        int? typeId = TypeCombo.SelectedValue is int typeInt && typeInt > 0
            ? typeInt
            : null;

        int? statusId = StatusCombo.SelectedValue is int statusInt && statusInt > 0
            ? statusInt
            : null;

        string? search = string.IsNullOrWhiteSpace(SearchBox.Text)
            ? null
            : SearchBox.Text.Trim();

        // Replaces the model's whole filter with a new record rather than changing one field.
        await viewModel.Model.Filter.UpdateAsync(_ => new OrderListFilter(
            from, to, typeId, statusId, search));
    }
}
