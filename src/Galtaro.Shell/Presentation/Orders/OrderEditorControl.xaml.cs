/*
 * Hosts an order editor that wires itself up on first load: it resolves a view model and cache
 * service from the region's service provider (or the global locator), binds the view model as data
 * context, and subscribes to the model's order, error, error-title and loading feeds, pushing each
 * update onto the UI dispatcher. Each new order is handed to the items, payments, shipping and
 * commissions tabs in turn. Edits raised by the items, payments and shipping tabs are written back
 * into the model's order, so they flow out again through the same order subscription. Order loads
 * requested before the control has loaded are held and replayed at the end of OnLoaded.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Shell.Presentation.Orders
{
    public sealed partial class OrderEditorControl : UserControl
    {
        private OrderEditorViewModel? _vm;
        private Services.Caching.ICacheService? _cache;
        private OrderInformationDto? _currentOrder;
        /// <summary>
        /// The separate flag is needed because a null id is itself a value to pass on, so the id
        /// alone cannot show whether a load is waiting.
        /// </summary>
        private int? _pendingOrderId;
        private bool _hasPendingOrder;
        private bool _narrowFooter;
        private int _lastRenderedOrderId;
        private bool _postInFlight;
        private bool _isLoading;
        private bool _postBusy;

        private IReadOnlyList<OrderTypeDto> _orderTypes = Array.Empty<OrderTypeDto>();
        private IReadOnlyList<OrderTermDto> _orderTerms = Array.Empty<OrderTermDto>();
        private IReadOnlyList<AccountingClassDto> _accountingClasses = Array.Empty<AccountingClassDto>();
        private IReadOnlyList<OrderCategoryDto> _orderCategories = Array.Empty<OrderCategoryDto>();
        private IReadOnlyList<InventoryLocationDto> _inventoryLocations = Array.Empty<InventoryLocationDto>();
        private IReadOnlyList<TaxCodeDto> _taxCodes = Array.Empty<TaxCodeDto>();
        private bool _footerTotalsExpanded = true;

        public event EventHandler<OrderInformationDto>? OrderLoaded;
        public event EventHandler<string>? ItemAdded;
        public event EventHandler? OrderPostStateChanged;

        public OrderEditorControl()
        {
            this.InitializeComponent();
            Loaded += OnLoaded;
            // Each time the breakpoint flips, the totals expansion is reset: collapsed when
            // narrow, expanded when wide.
            Helpers.WidthBreakpoint.Attach(this, collapseBelow: 560, restoreAbove: 576, onChanged: narrow =>
            {
                _narrowFooter = narrow;
                _footerTotalsExpanded = !narrow;
                UpdateFooterLayout();
            });
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control is re-added to the tree; unsubscribing stops
            // services being resolved twice and every feed and tab event from being subscribed
            // twice.
            Loaded -= OnLoaded;
            UpdateFooterLayout();
            // The chevron hiding runs now, again when the expander itself loads, and once more at
            // low priority after pending dispatcher work, so it also catches content that appears
            // later.
            HideChevrons(HeaderExpander);
            HeaderExpander.Loaded += (_, _) => HideChevrons(HeaderExpander);
            DispatcherQueue.TryEnqueue(DispatcherQueuePriority.Low, () => HideChevrons(HeaderExpander));

            var services = Region.GetServiceProvider(this) ?? Services.ServiceLocator.ServiceProvider;
            _vm = services.GetRequiredService<OrderEditorViewModel>();
            _cache = services.GetRequiredService<Services.Caching.ICacheService>();
            DataContext = _vm;
            // Not awaited; the dropdowns fill in while the subscriptions below are set up.
            BindCacheDropdownsAsync();

            // The callback returns at once and only queues the UI work, so the feed never waits on
            // the tabs; inside the queued work the commissions tab loads last and is the only one
            // awaited.
            _vm.Model.Order.ForEach((order, ct) =>
            {
                DispatcherQueue.TryEnqueue(async () =>
                {
                    ApplyOrderToUi(order);
                    ItemsGrid.LoadOrder(order);
                    PaymentsTab.LoadOrder(order);
                    ShippingTab.LoadOrder(order);
                    await CommissionsTab.LoadOrderAsync(order);
                });
                return ValueTask.CompletedTask;
            });

            // The commissions tab gets orders but has no write-back subscription here.
            ItemsGrid.OrderChanged += OnSubTabOrderChanged;
            PaymentsTab.OrderChanged += OnSubTabOrderChanged;
            ShippingTab.OrderChanged += OnSubTabOrderChanged;
            ItemsGrid.ErrorOccurred += OnItemsGridError;
            ItemsGrid.InfoOccurred += OnItemsGridInfo;
            ItemsGrid.ConfirmationOccurred += OnItemsGridConfirmation;
            // Re-raised with this control as sender, so listeners only need the editor.
            ItemsGrid.ItemAdded += (s, name) => ItemAdded?.Invoke(this, name);

            _vm.Model.LastError.ForEach((err, ct) =>
            {
                DispatcherQueue.TryEnqueue(() =>
                {
                    // A null or empty error closes the banner, so clearing the error hides it.
                    ErrorBanner.IsOpen = !string.IsNullOrEmpty(err);
                    ErrorBanner.Message = err ?? string.Empty;
                });
                return ValueTask.CompletedTask;
            });

            _vm.Model.LastErrorTitle.ForEach((title, ct) =>
            {
                DispatcherQueue.TryEnqueue(() =>
                {
                    ErrorBanner.Title = title ?? string.Empty;
                });
                return ValueTask.CompletedTask;
            });

            _vm.Model.IsLoading.ForEach((loading, ct) =>
            {
                DispatcherQueue.TryEnqueue(() =>
                {
                    _isLoading = loading;
                    UpdateBusyOverlay();
                });
                return ValueTask.CompletedTask;
            });

            // Replays a load that LoadOrderAsync stored while the view model did not yet exist.
            if (_hasPendingOrder)
            {
                _hasPendingOrder = false;
                var pendingOrderId = _pendingOrderId;
                // Not awaited, so OnLoaded finishes while the order loads.
                LoadOrderAsync(pendingOrderId);
            }
        }

        private async void OnSubTabOrderChanged(object? sender, Galtaro.Data.Dto.Orders.OrderInformationDto updated)
        {
            if (_vm is null) return;
            // The whole order is replaced by the tab's copy, which fires the order subscription
            // and reloads every tab, including the one that raised the change.
            await _vm.Model.Order.UpdateAsync(_ => updated);
        }

        private void OnItemsGridError(object? sender, string message)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                ErrorBanner.Severity = InfoBarSeverity.Error;
                ErrorBanner.Title = "Order item error";
                ErrorBanner.Message = message;
                ErrorBanner.IsOpen = true;
            });
        }

        private void OnItemsGridInfo(object? sender, string message)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                ErrorBanner.Severity = InfoBarSeverity.Informational;
                ErrorBanner.Title = "Heads up";
                ErrorBanner.Message = message;
                ErrorBanner.IsOpen = true;
            });
        }

        private void OnItemsGridConfirmation(object? sender, string message)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                ErrorBanner.Severity = InfoBarSeverity.Success;
                ErrorBanner.Title = "Success";
                ErrorBanner.Message = message;
                ErrorBanner.IsOpen = true;
            });
        }

        /// <summary>
        /// Only the items grid adds products; the rest of the editor hears of the change through
        /// its OrderChanged event.
        /// </summary>
        public Task AddProductAsync(ProductSearchResultDto chosen, OrderAddDirection? direction = null)
        {
            return ItemsGrid.AddProductAsync(chosen, direction);
        }

        public async Task LoadOrderAsync(int? orderId)
        {
            // Before OnLoaded only the latest request is kept: calling with 5 and then 7 replays
            // just 7.
            if (_vm is null)
            {
                _pendingOrderId = orderId;
                _hasPendingOrder = true;
                return;
            }

            await _vm.Model.LoadOrderAsync(orderId, default);
        }
    }
}
