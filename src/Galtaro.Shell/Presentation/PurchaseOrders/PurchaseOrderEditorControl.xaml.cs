/*
 * Connects a purchase order editor view to its view model. On first load it resolves the view
 * model from the region's service provider, or a global locator as fallback, and subscribes to the
 * model's order, error, error title and loading feeds, applying each update on the UI dispatcher.
 * Date and notes edits go back as patch requests. A load requested before the control is loaded is
 * held and replayed once the view model exists.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.PurchaseOrders;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>UI for the purchase order header + items grid.</summary>
public sealed partial class PurchaseOrderEditorControl : UserControl
{
    PurchaseOrderEditorViewModel? _vm;
    /// <summary>
    /// The last order applied to the UI; the edit handlers compare against it so unchanged values
    /// send no patch.
    /// </summary>
    PurchaseOrderInformationDto? _current;
    int? _pendingId;
    /// <summary>
    /// Separate flag because a null id is itself a valid request and cannot mark "nothing pending".
    /// </summary>
    bool _hasPending;
    /// <summary>
    /// Set while ApplyToUi writes into controls, so assigning DatePicker.Date there does not
    /// trigger a patch from Date_Changed.
    /// </summary>
    bool _suppressPatch;

    public PurchaseOrderEditorControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    void OnLoaded(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        // Unsubscribing stops a second Loaded from resolving another view model and subscribing to
        // the feeds again.
        Loaded -= OnLoaded;
        var sp = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _vm = sp.GetRequiredService<PurchaseOrderEditorViewModel>();
        DataContext = _vm;

        _vm.Model.PurchaseOrder.ForEach((po, ct) =>
        {
            // Feed callbacks may run off the UI thread, so control updates are queued to the
            // dispatcher.
            DispatcherQueue.TryEnqueue(() => ApplyToUi(po));
            return ValueTask.CompletedTask;
        });

        _vm.Model.LastError.ForEach((err, ct) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                ErrorBanner.IsOpen = !string.IsNullOrEmpty(err);
                ErrorBanner.Message = err ?? string.Empty;
            });
            return ValueTask.CompletedTask;
        });

        _vm.Model.LastErrorTitle.ForEach((title, ct) =>
        {
            DispatcherQueue.TryEnqueue(() => ErrorBanner.Title = title ?? string.Empty);
            return ValueTask.CompletedTask;
        });

        _vm.Model.IsLoading.ForEach((loading, ct) =>
        {
            DispatcherQueue.TryEnqueue(() =>
                LoadingOverlay.Visibility = loading ? Microsoft.UI.Xaml.Visibility.Visible : Microsoft.UI.Xaml.Visibility.Collapsed);
            return ValueTask.CompletedTask;
        });

        // Replays a load requested before the view model existed, without awaiting it.
        if (_hasPending)
        {
            _hasPending = false;
            _ = _vm.Model.LoadPurchaseOrderAsync(_pendingId);
        }
    }

    public async Task LoadPurchaseOrderAsync(int? purchaseOrderId)
    {
        if (_vm is null)
        {
            // Only the latest early request is kept; the call returns without waiting for any
            // load.
            _pendingId = purchaseOrderId;
            _hasPending = true;
            return;
        }

        await _vm.Model.LoadPurchaseOrderAsync(purchaseOrderId);
    }

    void ApplyToUi(PurchaseOrderInformationDto? po)
    {
        _current = po;
        // A null order clears the text fields and item list but leaves the date picker unchanged.
        if (po is null)
        {
            PoNumberText.Text = string.Empty;
            HeaderStatusText.Text = string.Empty;
            HeaderTypeText.Text = string.Empty;
            HeaderDateText.Text = string.Empty;
            VendorText.Text = string.Empty;
            CustomerText.Text = string.Empty;
            TypeText.Text = string.Empty;
            NotesBox.Text = string.Empty;
            TotalText.Text = string.Empty;
            FooterItemCountText.Text = string.Empty;
            ItemsList.ItemsSource = null;
            return;
        }

        _suppressPatch = true;
        var typeName = po.PurchaseOrderTypeName ?? string.Empty;
        var dateText = po.PurchaseOrderDate.ToString("d");
        PoNumberText.Text = $"#{po.Id}";
        HeaderStatusText.Text = po.PurchaseOrderStatusName ?? string.Empty;
        HeaderTypeText.Text = typeName;
        HeaderDateText.Text = dateText;
        VendorText.Text = po.Vendor?.Name ?? string.Empty;
        CustomerText.Text = po.Customer?.Name ?? string.Empty;
        TypeText.Text = typeName;
        DatePicker.Date = new DateTimeOffset(po.PurchaseOrderDate.ToDateTime(TimeOnly.MinValue));
        NotesBox.Text = po.Notes ?? string.Empty;

        var rows = po.Items.Select(i => new PurchaseOrderItemDisplayRow(i)).ToList();
        ItemsList.ItemsSource = rows;
        // For example, 1 row gives "1 item", 0 gives "0 items" and 3 gives "3 items".
        FooterItemCountText.Text = rows.Count == 1 ? "1 item" : $"{rows.Count} items";
        TotalText.Text = po.Total.ToString("C");

        _suppressPatch = false;
    }

    async void Date_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        if (_suppressPatch || _vm is null || _current is null) return;
        // A cleared picker has no date and sends nothing.
        if (sender.Date is not { } offset) return;

        var newDate = DateOnly.FromDateTime(offset.DateTime);
        if (newDate == _current.PurchaseOrderDate) return;

        await _vm.Model.PatchAsync(new PurchaseOrderPatchRequestDto { PurchaseOrderDate = newDate });
    }

    async void Notes_LostFocus(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        if (_suppressPatch || _vm is null || _current is null) return;
        var currentNotes = NotesBox.Text;
        // Null notes count as empty, so leaving an empty box unchanged sends no patch.
        if (currentNotes == (_current.Notes ?? string.Empty)) return;

        await _vm.Model.PatchAsync(new PurchaseOrderPatchRequestDto { Notes = currentNotes });
    }
}
