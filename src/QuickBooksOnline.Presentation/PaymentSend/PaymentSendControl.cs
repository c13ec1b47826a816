/*
 * Hosts a Cleanup sub-screen whose view model comes from the service locator and becomes the
 * DataContext; the handlers forward user actions to that view model's Model. On load, the activity
 * log is bound to the model's entries, the Customers step is selected and its section shown, and
 * the grids are reloaded. A selector bar switches between the Customers and Payments sections.
 * Refresh, batch loading and load-size changes await the model call and then reload the grids.
 * Filter, resolve and per-row send changes only call the model.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;
using Windows.Foundation;
using Galtaro.Shell.Services;

namespace QuickBooksOnline.Presentation.PaymentSend;

/// <summary>
/// One Cleanup sub-screen for confirming + sending Payments (Received
/// Payments) to accounting, composing the shared workspace controls.
/// </summary>
public sealed partial class PaymentSendControl : UserControl, IQboSectionGrids
{
    public PaymentSendControl()
    {
        InitializeComponent();
        // The DataContext is set right after InitializeComponent, and every later handler checks
        // that it is this view model before touching the model.
        DataContext = ServiceLocator.GetRequiredService<PaymentSendViewModel>();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (DataContext is PaymentSendViewModel vm)
            ActivityLog.BindEntries(vm.Model.ActivityEntries);

        // Customers is the starting step, and visibility is applied explicitly before the grids
        // load.
        StepSelector.SelectedItem = CustomersStepItem;
        UpdateVisibleStep();
        await ReloadGridsFromModelAsync();
    }

    // ---- step selector (section visibility) ----

    private void StepSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
        => UpdateVisibleStep();

    private void UpdateVisibleStep()
    {
        var selected = StepSelector.SelectedItem;
        // Payments hides WorkScrollViewer. Any other selection, including null or an item that is
        // neither step, shows WorkScrollViewer but collapses both sections.
        bool showPayments = ReferenceEquals(selected, PaymentsStepItem);
        WorkScrollViewer.Visibility = showPayments ? Visibility.Collapsed : Visibility.Visible;
        CustomersSection.Visibility = ReferenceEquals(selected, CustomersStepItem)
            ? Visibility.Visible : Visibility.Collapsed;
        PaymentsSection.Visibility = showPayments ? Visibility.Visible : Visibility.Collapsed;
    }

    // ---- Customers ----

    private async void Refresh_Click(object sender, RoutedEventArgs e)
    {
        // The refresh finishes before the reload, so the grids show the refreshed data.
        await Invoke(m => m.RefreshAsync());
        await ReloadGridsFromModelAsync();
    }

    private async void Customers_ResolveRequested(object? sender, EventArgs e)
    {
        if (DataContext is not PaymentSendViewModel vm) return;
        // Unlike Refresh, this handler does not reload the grids afterwards.
        await vm.Model.ResolveCustomersAsync();
    }

    // ---- Payments ----

    /// <summary>
    /// Load-next-batch: asks the model for the next batch, then reloads the grids.
    /// </summary>
    private async void LoadNextBatch_Click(object sender, RoutedEventArgs e)
    {
        await Invoke(m => m.LoadNextBatchAsync());
        await ReloadGridsFromModelAsync();
    }

    private async void PaymentTools_LoadSizeChanged(object? sender, EventArgs e)
    {
        // LoadTake is read from PaymentTools at the moment the event is handled.
        await Invoke(m => m.SetLoadTakeAsync(PaymentTools.LoadTake));
        await ReloadGridsFromModelAsync();
    }

    private void ScrollRowIntoView(PaymentSendPaymentRow row)
    {
        var element = WalkForRow(PaymentsSection, row);
        if (element is null) return;
        try
        {
            // Transforming the origin gives the row's top relative to the viewport; adding the
            // current offset turns it into a content offset. For example, a VerticalOffset of 300
            // and pt.Y of 120 give a target of 420, which puts the row's top at the viewport's
            // top.
            var pt = element.TransformToVisual(PaymentsScrollViewer).TransformPoint(new Point(0, 0));
            double target = PaymentsScrollViewer.VerticalOffset + pt.Y;
            PaymentsScrollViewer.ChangeView(null, target, null, disableAnimation: false);
        }
        catch { /* best-effort */ }
    }

    /// <summary>
    /// Depth-first search of the visual tree for the element whose
    /// DataContext is <paramref name="target"/>.
    /// </summary>
    private static FrameworkElement? WalkForRow(DependencyObject root, PaymentSendPaymentRow target)
    {
        // The search is a pre-order walk, so the first match wins and it returns null when no
        // element carries the row.
        int count = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < count; i++)
        {
            var child = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetChild(root, i);
            if (child is FrameworkElement fe && ReferenceEquals(fe.DataContext, target))
                return fe;
            var found = WalkForRow(child, target);
            if (found is not null) return found;
        }
        return null;
    }

    private async void PaymentTools_FilterChanged(object? sender, EventArgs e)
    {
        if (DataContext is not PaymentSendViewModel vm) return;
        // Search text and row filter are passed together, and the grids are not reloaded here.
        await vm.Model.SetPaymentFilterAsync(PaymentTools.SearchText, PaymentTools.RowFilter);
    }

    private async void PaymentTools_SendOffAllShown(object? sender, EventArgs e)
        => await SetSendOnShownAsync(send: false);

    private async void PaymentTools_SendOnAllShown(object? sender, EventArgs e)
        => await SetSendOnShownAsync(send: true);

    /// <summary>
    /// Per-row Send toggle. Writes the flag for exactly the toggled row,
    /// independent of row selection.
    /// </summary>
    private async void SendToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (DataContext is not PaymentSendViewModel vm) return;
        if (sender is not FrameworkElement fe || fe.DataContext is not PaymentSendPaymentRow row) return;
        // Toggle events that leave the flag at its persisted value cause no write.
        if (row.SendToAccounting == row.PersistedSendToAccounting) return;

        // The single-element array limits the write to this row only.
        await vm.Model.SetPaymentSendFlagAsync(new[] { row }, row.SendToAccounting);
    }

    private void ToggleExpand_Click(object sender, RoutedEventArgs e)
    {
        // This changes only local row state and makes no model call.
        if (sender is FrameworkElement fe && fe.DataContext is PaymentSendPaymentRow row)
            row.IsExpanded = !row.IsExpanded;
    }

    /// <summary>
    /// The ValueTask is converted with AsTask so callers can await it. Without the view model, a
    /// completed task is returned, so a caller's grid reload still runs.
    /// </summary>
    private Task Invoke(Func<PaymentSendModel, ValueTask> action)
        => DataContext is PaymentSendViewModel vm ? action(vm.Model).AsTask() : Task.CompletedTask;
}
