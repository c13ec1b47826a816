using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using QuickBooksOnline.Presentation.Shared;
using Windows.Foundation;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Services;

namespace QuickBooksOnline.Presentation.BillSend;

public sealed partial class BillSendControl : UserControl
{
    private readonly IQboCompanyContext _companyContext;

    public BillSendControl()
    {
        InitializeComponent();
        DataContext = ServiceLocator.GetRequiredService<BillSendViewModel>();
        _companyContext = ServiceLocator.GetRequiredService<IQboCompanyContext>();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is BillSendViewModel vm)
        {
            ActivityLog.BindEntries(vm.Model.ActivityEntries);
        }

        // Every load starts the walk at the vendors step, even if another step was selected before
        // the control was unloaded.
        StepSelector.SelectedItem = VendorsStepItem;
        UpdateVisibleStep();

        // Removing before adding keeps a single subscription when the control is loaded again
        // without an unload in between, so each change is handled once.
        _companyContext.CapabilitiesChanged -= OnCapabilitiesChanged;
        _companyContext.CapabilitiesChanged += OnCapabilitiesChanged;
        // Applied once directly because the event only reports later changes, not the value
        // already present.
        ApplyCapabilities();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        _companyContext.CapabilitiesChanged -= OnCapabilitiesChanged;
    }

    private void OnCapabilitiesChanged(object sender, EventArgs e)
    {
        // The change event may fire off the UI thread; the capability update touches controls, so
        // it is queued onto this control's dispatcher.
        DispatcherQueue.TryEnqueue(ApplyCapabilities);
    }

    private void ApplyCapabilities()
    {
        var capabilities = _companyContext.Capabilities;
        // A null capabilities object counts as supported, so the bill work area stays visible
        // until capabilities are known and only an explicit lack of bills hides it.
        var unsupported = capabilities is not null && !capabilities.SupportsBills;

        BillWorkArea.Visibility = unsupported ? Visibility.Collapsed : Visibility.Visible;
        NoAccountsPayablePanel.Visibility = unsupported ? Visibility.Visible : Visibility.Collapsed;

        // The company can't carry bills — nothing here applies, so drop the refresh
        // button from the step bar.
        RefreshButton.Visibility = unsupported ? Visibility.Collapsed : Visibility.Visible;

        if (!unsupported)
        {
            return;
        }

        // Reached only when unsupported is true, which requires capabilities to be non-null, so
        // the null-forgiving operator holds here.
        var plan = string.IsNullOrWhiteSpace(capabilities!.OfferingSku)
            ? "This QuickBooks company's plan"
            : capabilities.OfferingSku;

        NoAccountsPayableTitle.Text = $"{plan} doesn't support bills";
        NoAccountsPayableMessage.Text =
            "Accounts payable — entering a bill to pay later — starts at QuickBooks Online " +
            $"Essentials. {plan} can record an expense at the time it's paid, but it can't hold " +
            "an unpaid bill, so there's nothing here for Galtaro to send bills into.\n\n" +
            "Purchases still post to inventory in Galtaro as usual; only the QuickBooks hand-off " +
            "is unavailable. Upgrading the QuickBooks subscription to Essentials or higher " +
            "enables it.";
    }

    private void StepSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        UpdateVisibleStep();
    }

    private void UpdateVisibleStep()
    {
        var step = StepSelector.SelectedItem;

        // The vendors and items steps show the work scroller; the bills step shows the
        // bills section in its place.
        var billsStep = step == BillsStepItem;
        WorkScrollViewer.Visibility = billsStep ? Visibility.Collapsed : Visibility.Visible;
        VendorsSection.Visibility = step == VendorsStepItem ? Visibility.Visible : Visibility.Collapsed;
        ItemsSection.Visibility = step == ItemsStepItem ? Visibility.Visible : Visibility.Collapsed;
        BillsSection.Visibility = billsStep ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// The book's accounts-payable account, persisted as soon as it's picked.
    /// </summary>
    private async void ApAccount_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Fires with a null selection when the list is cleared or reset; that case is ignored
        // rather than persisted.
        if (sender is not ComboBox { SelectedItem: QboAccountDto account } ||
            DataContext is not BillSendViewModel vm)
        {
            return;
        }

        await vm.Model.SetApAccountAsync(account);
    }

    private async void ResolveVendors_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        await vm.Model.ResolveVendorsAsync();
    }

    private async void Items_ResolveRequested(object sender, EventArgs e)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        // Only the item rows currently visible in the items section are resolved, not the whole
        // list.
        await vm.Model.ResolveItemsAsync(ItemsSection.VisibleItemProductCompanyIds);
    }

    /// <summary>
    /// Persists the items step's account choices as soon as they change.
    /// </summary>
    private async void Items_AccountsChanged(object sender, IReadOnlyList<QboItemRow> rows)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        await vm.Model.SaveItemAccountsAsync(rows);
    }

    private async void LoadNextBatch_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        await vm.Model.LoadNextBatchAsync();
    }

    private async void BillTools_LoadSizeChanged(object sender, EventArgs e)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        await vm.Model.SetLoadTakeAsync(BillTools.LoadTake);
    }

    /// <summary>
    /// Scrolls the bills list's scroller so the row's bill container is in view.
    /// The container is resolved through the row's data context; if none is found,
    /// the scroll quietly does nothing.
    /// </summary>
    private void ScrollRowIntoView(BillSendBillRow row)
    {
        var container = FindContainerForRow(row);
        if (container is null)
        {
            return;
        }

        try
        {
            var transform = container.TransformToVisual(BillsScrollViewer);
            var origin = transform.TransformPoint(new Point(0, 0));
            // The container's offset relative to the scroller is added to the current offset, so
            // the row's top lands at the top of the viewport. For example, an offset of 300 plus
            // an origin of 120 scrolls to 420.
            var target = BillsScrollViewer.VerticalOffset + origin.Y;
            BillsScrollViewer.ChangeView(null, target, null, disableAnimation: false);
        }
        catch
        {
            // Not laid out against the viewport yet; nothing to scroll.
        }
    }

    /// <summary>
    /// Finds the container whose data context is <paramref name="row"/> by walking the
    /// materialized children of the bills section.
    /// </summary>
    private FrameworkElement? FindContainerForRow(BillSendBillRow row)
    {
        return WalkForRow(BillsSection, row);
    }

    private static FrameworkElement? WalkForRow(DependencyObject root, BillSendBillRow target)
    {
        // Depth-first search that returns the first element whose data context is the same row
        // instance. Reference equality keeps an equal but distinct row from matching, and a nested
        // element bound to the same row is skipped in favor of its outer container.
        var count = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(root);
        for (var i = 0; i < count; i++)
        {
            var child = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(root, i);
            if (child is FrameworkElement element && ReferenceEquals(element.DataContext, target))
            {
                return element;
            }

            var result = WalkForRow(child, target);
            if (result is not null)
            {
                return result;
            }
        }

        return null;
    }

    /// <summary>
    /// Resolve button on a vendor row.
    /// </summary>
    private async void ResolveVendorRow_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not BillSendViewModel vm
            || sender is not FrameworkElement { DataContext: BillSendVendorRow row })
        {
            return;
        }

        await vm.Model.ResolveVendorRowAsync(row);
    }

    /// <summary>
    /// Applies the tools' search text and row filter to the bills list.
    /// </summary>
    private async void BillTools_FilterChanged(object sender, EventArgs e)
    {
        if (DataContext is not BillSendViewModel vm)
        {
            return;
        }

        await vm.Model.SetBillFilterAsync(BillTools.SearchText, BillTools.RowFilter);
    }

    /// <summary>
    /// Marks every bill currently shown as not to be sent.
    /// </summary>
    private async void BillTools_SendOffAllShown(object sender, EventArgs e)
    {
        await SetSendOnShownAsync(false);
    }

    /// <summary>
    /// Marks every bill currently shown to be sent.
    /// </summary>
    private async void BillTools_SendOnAllShown(object sender, EventArgs e)
    {
        await SetSendOnShownAsync(true);
    }

    private async void SendToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (DataContext is not BillSendViewModel vm ||
            sender is not FrameworkElement { DataContext: BillSendBillRow row } ||
            row.SendToAccounting == row.PersistedSendToAccounting)
        {
            return;
        }

        // The single row goes through the same list-based call the bulk send-on and send-off
        // actions use.
        await vm.Model.SetBillSendFlagAsync([row], row.SendToAccounting);
    }

    /// <summary>
    /// Expand/collapse the line summary by toggling the row's own <c>IsExpanded</c>.
    /// </summary>
    private void ToggleExpand_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { DataContext: BillSendBillRow row })
        {
            row.IsExpanded = !row.IsExpanded;
        }
    }

    private Task Invoke(Func<BillSendModel, ValueTask> action)
    {
        // With no view model bound, this completes at once without running the action.
        return DataContext is BillSendViewModel vm ? action(vm.Model).AsTask() : Task.CompletedTask;
    }
}
