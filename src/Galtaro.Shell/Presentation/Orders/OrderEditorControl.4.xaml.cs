/*
 * Code-behind for an order editor that pages through orders, switches between three list modes,
 * opens header and footer edit dialogs, starts a new order and runs a search. Each mode handler
 * resets paging to page 0 with 10 rows, recounts the filtered orders, reloads the page through
 * FetchPagingData and then writes the totals into pagingState. The next and previous buttons move
 * _currentPage and the data source's PageIndex together before reloading. After a dialog is
 * confirmed, the lists and counts are rebuilt and DisplayList refreshes the pager. The fields
 * datasource, orders, driversOrders, orderss and pagingState are shared by all of these paths.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Galtaro.Api.Client.Http;
using Galtaro.Api.Client.HttpHandlers;
using Galtaro.Api.Client.Logging;
using Galtaro.Data.Dto.Drivers;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.CustomControls.Dialogs;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderEditorControl : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// Only a SegmentedItem sender triggers the reload. The page count is derived from the filtered
    /// total, so 23 orders at 10 per page gives Math.Ceiling(2.3) = 3 pages.
    /// </summary>
    private async void NormalMode_Checked(object sender, RoutedEventArgs e)
    {
        if (sender is SegmentedItem)
        {
            datasource?.PageIndex = 0;
            datasource?.PageSize = 10;
            _currentPage = 0;

            orderCount = await datasource!.GetCountWithFilterCriteria(); // Total rows
            totalPage = (int)Math.Ceiling((double)orderCount / datasource.PageSize); // Total pages
            // Resets the saved page before reading it, so the fetch runs at page 0 for the new
            // mode.
            pagingState.Page = 0;
            int currentPage = pagingState.Page;

            _currentPage = currentPage;
            datasource.PageIndex = currentPage;

            await FetchPagingData();

            // pagingState is filled only after the fetch, with the totals computed before it, so
            // the pager shows page 0 of totalPage.
            pagingState.Page = 0;
            pagingState.TotalPages = totalPage;
            pagingState.PageSize = 10;
            pagingState.PageFrom = 0;
            pagingState.PageTo = 0;
            pagingState.TotalCount = orderCount;
        }
    }

    /// <summary>
    /// Runs the same reset-count-fetch sequence as NormalMode_Checked, but for the released mode.
    /// </summary>
    private async void ReleasedMode_Checked(object sender, RoutedEventArgs e)
    {
        if (sender is SegmentedItem)
        {
            datasource!.PageIndex = 0;
            datasource.PageSize = 10;
            _currentPage = 0;

            orderCount = await datasource!.GetCountWithFilterCriteria();
            totalPage = (int)Math.Ceiling((double)orderCount / datasource.PageSize);
            pagingState.Page = 0;
            int currentPage = pagingState.Page;

            _currentPage = currentPage;
            datasource.PageIndex = currentPage;

            await FetchPagingData();

            pagingState.Page = 0;
            pagingState.TotalPages = totalPage;
            pagingState.PageSize = 10;
            pagingState.PageFrom = 0;
            pagingState.PageTo = 0;
            pagingState.TotalCount = orderCount;
        }
    }

    /// <summary>
    /// Returns before any state changes when there is no data source, so the mode switch leaves the
    /// paging fields untouched.
    /// </summary>
    private async void ArchiveMode_Checked(object sender, RoutedEventArgs e)
    {
        if (datasource is null) return;

        if (sender is SegmentedItem)
        {

            datasource.PageIndex = 0;
            datasource.PageSize = 10;
            _currentPage = 0;

            orderCount = await datasource.GetCountWithFilterCriteria();
            totalPage = (int)Math.Ceiling((double)orderCount / datasource.PageSize);
            pagingState.Page = 0;
            int currentPage = pagingState.Page;

            _currentPage = currentPage;
            datasource.PageIndex = currentPage;

            await FetchPagingData();

            pagingState.Page = 0;
            pagingState.TotalPages = totalPage;
            pagingState.PageSize = 10;
            pagingState.PageFrom = 0;
            pagingState.PageTo = 0;
            pagingState.TotalCount = orderCount;
        }
    }

    /// <summary>
    /// Reloads the current page into orders and driversOrders while the pager is locked. It does
    /// nothing when orders is null or empty, so a list that is already empty is never refreshed
    /// here.
    /// </summary>
    private async ValueTask FetchPagingData()
    {
        if (datasource is null || orders is null || orders.Count == 0) return;

        // Progress ring on, count hidden and both page buttons disabled, so no second page move
        // can start while this fetch is awaiting.
        PageProgress.IsActive = true;
        OrderCount.Visibility = Visibility.Collapsed;
        PrevButton.IsEnabled = false;
        NextButton.IsEnabled = false;

        await datasource.PopulateItemsWithFilterCriterias();
        // Only the first two values of the returned tuple are kept. The delivery methods, driver
        // requests and fleet locations are discarded.
        var (orders2, driversOrders2, deliveryMethods, driverReq2, driverFleetLocs) = await datasource.OnDriverScheduledLoaded(orders);
        orders = orders2;
        driversOrders = driversOrders2;

        OrderCount.Visibility = Visibility.Visible;
        PrevButton.IsEnabled = true;
        NextButton.IsEnabled = true;
        PageProgress.IsActive = false;
        DisplayList();
    }

    /// <summary>
    /// Moves one page forward. When the new index reaches totalPage, the latest orders are fetched
    /// from the data source instead; for example, with 3 pages, going forward from index 2 gives 3
    /// &gt;= 3.
    /// </summary>
    private async void OnNextPage(object sender, RoutedEventArgs e)
    {
        _currentPage += 1;
        if (_currentPage >= totalPage)
        {
            if (datasource is not null)
            {
                (orders, ordersForPrinting) = await datasource.FetchLatestOrders(totalPage, verifyingUser.PosTerminalId);
            }
            // A null result becomes an empty list, which makes the following FetchPagingData
            // return without loading.
            if (orders is null)
            {
                orders = [];
            }
        }

        if (datasource is not null)
            datasource.PageIndex = _currentPage;
        await FetchPagingData();


        pagingState.Page = _currentPage;
    }

    /// <summary>
    /// Clamps the index at 0, so pressing previous on the first page reloads page 0. If datasource
    /// is null, _currentPage is not decremented.
    /// </summary>
    private async void OnPreviousPage(object sender, RoutedEventArgs e)
    {
        if (datasource is not null)
        {
            _currentPage = datasource.PageIndex = Math.Max(_currentPage - 1, 0);
        }

        await FetchPagingData();

        datasource?.PageIndex = _currentPage;

        pagingState.Page = _currentPage;
    }

    /// <summary>
    /// On first use the list gets a single placeholder DTO marked IsInitialized, and the saved page
    /// is synced from _currentPage. The pager is then given a one-based number, so page index 0 is
    /// shown as page 1.
    /// </summary>
    private void DisplayList()
    {
        if (OrdersListView.ItemsSource is null)
        {
            pagingState.Page = _currentPage;

            OrderEditorOrderDto first = new OrderEditorOrderDto();
            first.IsInitialized = true;

            OrdersListView.ItemsSource = new List<OrderEditorOrderDto>() { first };
        }

        SetPagination(pagingState.Page + 1);
    }

    /// <summary>
    /// Finds the clicked order by OrderId, first in orders and then in orderss, and opens the
    /// header dialog for it.
    /// </summary>
    private async void ShowHeaderEdit(object sender, PointerRoutedEventArgs e)
    {
        var orderEntityDto = orders?.FirstOrDefault(x => x.OrderNo == OrderId) ?? orderss.FirstOrDefault(x => x.OrderNo == OrderId);
        if (orderEntityDto is null) return;

        // A match that is already an OrderEntityDto is used as is. Any other match is mapped with
        // the current order, driver and bag lists.
        var order = (orderEntityDto is OrderEntityDto orderCast) ? orderCast : OrderExtension.MapToDto(
            orderEntityDto,
            orders,
            driversOrders,
            bags
        );

        // Both a missing driver and an unassigned one are replaced with an empty DriverDto, so the
        // dialog always receives a non-null driver.
        if (order.Driver is null)
        {
            order = order with { Driver = new Galtaro.Data.Dto.Drivers.DriverDto() };
        }

        if (order.Driver.IsAssigned == false)
        {
            order = order with { Driver = new Galtaro.Data.Dto.Drivers.DriverDto() };
        }

        var vm = OrderToOrderHeaderEditModel(order, orderss);
        var dialog = new OrderHeaderEditDialog { DataContext = vm, Order = order, Products = datasource!.LatestProducts ?? [], verifyingUser = verifyingUser, OrderId = OrderId, Total = pagingState.TotalCount };
        dialog.XamlRoot = XamlRoot;
        var result = await dialog.ShowAsync();
        // Only the primary button triggers the rebuild. A new Guid stands in when the dialog
        // returns no OrderId.
        if (result == ContentDialogResult.Primary)
        {
            {
                (List<OrderEditorOrderDto> ll, List<(string, List<OrderEditorOrderDto>)> lll) = await datasource!.PopulateItems(dialog.OrderId ?? Guid.NewGuid(), orders ?? [], driversOrders ?? [], bags ?? []);
                orders = ll;
                driversOrders = lll;
                orderss = await datasource!.GetLatestPosHeadersOrders(totalCount, orders ?? [], driversOrders ?? [], bags ?? []);
                // The page index is kept rather than reset, so the user stays on the same page
                // after editing; the totals are recounted because the edit can change the filtered
                // count.
                datasource!.PageIndex = _currentPage;

                orderCount = await datasource!.GetCountWithFilterCriteria(); // Total rows
                totalPage = (int)Math.Ceiling((double)orderCount / datasource.PageSize); // Total pages
                pagingState.Page = _currentPage;
                pagingState.TotalPages = totalPage;
                pagingState.PageSize = 10;
                pagingState.PageFrom = 0;
                pagingState.PageTo = 0;
                pagingState.TotalCount = orderCount;
                DisplayList();
            }
        }
    }

    /// <summary>
    /// Requires a verifying user with an Id greater than 0. Otherwise it shows an access-denied
    /// message and stops before any data is loaded.
    /// </summary>
    private async void ShowFooterEditDialog(object sender, PointerRoutedEventArgs e)
    {
        if (verifyingUser is not { Id: > 0 })
        {
            await new MessageDialog("Action", "Access Denied.").ShowAsync();
            return;
        }

        // Routings are cached before the order is resolved and the footer dialog is built.
        await CacheRoutings();

        var orderEntityDto = orders?.FirstOrDefault(x => x.OrderNo == OrderId) ?? orderss.FirstOrDefault(x => x.OrderNo == OrderId);
        if (orderEntityDto is null) return;

        var order = (orderEntityDto is OrderEntityDto orderCast) ? orderCast : OrderExtension.MapToDto(
            orderEntityDto,
            orders,
            driversOrders,
            bags
        );

        if (order.Driver is null)
        {
            order = order with { Driver = new Galtaro.Data.Dto.Drivers.DriverDto() };
        }

        if (order.Driver.IsAssigned == false)
        {
            order = order with { Driver = new Galtaro.Data.Dto.Drivers.DriverDto() };
        }

        var vm = OrderToOrderFooterEditModel(order, orderss, verifyingUser);
        // Unlike the header dialog, a null OrderId is passed as Guid.Empty, and no total count is
        // supplied.
        var dialog = new OrderFooterEditDialog { DataContext = vm, Order = order, Products = datasource!.LatestProducts ?? [], verifyingUser = verifyingUser, OrderId = OrderId ?? Guid.Empty };
        dialog.XamlRoot = XamlRoot;
        var result = await dialog.ShowAsync();
        // After confirmation, the same rebuild as the header dialog runs: repopulate, reload the
        // header orders, recount and redraw the pager.
        if (result == ContentDialogResult.Primary)
        {
            {
                (List<OrderEditorOrderDto> ll, List<(string, List<OrderEditorOrderDto>)> lll) = await datasource!.PopulateItems(dialog.OrderId ?? Guid.NewGuid(), orders ?? [], driversOrders ?? [], bags ?? []);
                orders = ll;
                driversOrders = lll;
                orderss = await datasource!.GetLatestPosHeadersOrders(totalCount, orders ?? [], driversOrders ?? [], bags ?? []);
                datasource!.PageIndex = _currentPage;

                orderCount = await datasource!.GetCountWithFilterCriteria(); // Total rows
                totalPage = (int)Math.Ceiling((double)orderCount / datasource.PageSize); // Total pages
                pagingState.Page = _currentPage;
                pagingState.TotalPages = totalPage;
                pagingState.PageSize = 10;
                pagingState.PageFrom = 0;
                pagingState.PageTo = 0;
                pagingState.TotalCount = orderCount;
                DisplayList();
            }
        }
    }

    /// <summary>
    /// Switches the app to the new-order page by replacing the window content with a fresh
    /// MainWindow.
    /// </summary>
    private void OnNewOrderClicked(object? sender, RoutedEventArgs? e)
    {
        App.Page = Pages.OrderNew;
        Window.Current.Content = new Galtaro.Shell.MainWindow();
        var mainWindow = Window.Current.Content as MainWindow;

        var root = mainWindow?.Root;
        // If that window's root is already an OrderNewControl, it is reloaded and reset for a new
        // order, and no new control is created.
        if (root is OrderNewControl existingOrderNewControl)
        {
            existingOrderNewControl.LoadData();
            existingOrderNewControl.OnNewOrder();
            Window.Current.Activate();
            return;
        }

        // Otherwise a new control is created, given this editor as the control to hide, and this
        // editor's layout is collapsed before the control becomes the window root.
        var orderNewControl = new OrderNewControl();
        orderNewControl.ControlToHide = this;
        LayoutRoot.Visibility = Visibility.Collapsed;
        mainWindow!.Root = orderNewControl;
        orderNewControl.LoadData();
        Window.Current.Activate();
    }

    /// <summary>
    /// Module keys for this control, defaulting to the general and order-specific entries.
    /// </summary>
    public string[] AllowedModules { get; set; } = ["pos", "pos.orders"];

    /// <summary>
    /// Replaces the list with search results for the search box text. It clears both caches and
    /// resets the page index to 0 first.
    /// </summary>
    private async ValueTask SearchItemSource()
    {
        ordersCache?.Clear();
        driversCache?.Clear();
        datasource?.PageIndex = 0;

        (orders, driversOrders) = await datasource!.SearchDriverOrderEntities(batchSize, OrderSearchBox.Text);

        // The scheduled drivers are cleared, the count label shows the number of orders returned,
        // and the results are bound to the list directly, without the paging fetch.
        SchedulerDrivers = [];
        OrderCount.Text = (orders.Count == 0) ? orders.Count.ToString() : (orders.Count == 1) ? orders.Count.ToString() : (orders.Count == 10) ? orders.Count.ToString() : (orders.Count == 20) ? orders.Count.ToString() : orders.Count.ToString();
        OrdersListView.ItemsSource = orders;
    }
}
