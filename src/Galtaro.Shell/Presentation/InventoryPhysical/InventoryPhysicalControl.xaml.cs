/*
 * Runs a three-step physical inventory wizard. The user picks a location and starts or resumes a
 * counting session, scans barcodes or serials into it, compares the counts to get discrepancy
 * buckets, then posts the selected rows. Every server call goes through the view model's Model and
 * is keyed by _sessionId, which this control holds. _serialContextProductId carries a serialized
 * product from one scan to the next, and _buckets supplies the row selection that step 3 posts.
 * SetStep switches the step panels, and StartNew resets every field and returns to location
 * picking.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI.Xaml;
using Windows.System;    // VirtualKey (hardware-scanner Enter detection)
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Enums;
using Galtaro.Data.Dto.Products;

namespace Galtaro.Shell.Presentation.InventoryPhysical;

// Code-behind for the physical inventory wizard.
public sealed partial class InventoryPhysicalControl : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// Zero means no session is open. ScanBox_KeyDown ignores input while it is zero, and StartNew
    /// sets it back to zero.
    /// </summary>
    private int _sessionId;
    private ObservableCollection<ScanRowVm> _scans = new();
    private List<BucketVm> _buckets = new();
    /// <summary>
    /// When set, this id is sent with each scan. It is set when a scan resolves to a serialized
    /// product and cleared by the banner's clear button or by StartNew.
    /// </summary>
    private int? _serialContextProductId;

    public InventoryPhysicalControl()
    {
        this.InitializeComponent();
        // The menu entry creates the control without a view model; the handlers need one.
        this.DataContext = ServiceLocator.GetRequiredService<InventoryPhysicalViewModel>();
        this.Loaded += OnLoaded;
    }

    /// <summary>
    /// Handlers use Vm! and rely on the constructor's DataContext assignment. If DataContext were
    /// replaced with another type, this would be null.
    /// </summary>
    private InventoryPhysicalViewModel? Vm => DataContext as InventoryPhysicalViewModel;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        try
        {
            // A failure here is shown in the scan status line instead of escaping the async void
            // handler.
            var locations = await Vm!.Model.GetLocationsAsync();
            LocationCombo.ItemsSource = locations.ToList();
        }
        catch (Exception ex)
        {
            ScanStatus.Text = ex.Message;
        }
    }

    private async void StartButton_Click(object sender, RoutedEventArgs e)
    {
        if (LocationCombo.SelectedItem is not InventoryLocationDto location)
        {
            ScanStatus.Text = "Select a location first.";
            return;
        }
        SetStartBusy(true);
        try
        {
            // A ScanLineCount above zero on the returned session is reported as resuming an
            // existing count.
            var session = await Vm!.Model.StartSessionAsync(location.Id);
            _sessionId = session.Id;
            SessionHeader.Text = $"Counting: {session.InventoryLocationName} (session #{session.Id})";
            LocationPickerPanel.Visibility = Visibility.Collapsed;
            ScanEntryPanel.Visibility = Visibility.Visible;
            // Existing lines are loaded before the resume message so that a resumed session shows
            // them right away.
            await RefreshScansAsync();
            if (session.ScanLineCount > 0)
            {
                ScanStatus.Text = $"Resumed an existing count with {session.ScanLineCount} line(s).";
            }
            ScanBox.Focus(FocusState.Programmatic);
        }
        catch (Exception ex)
        {
            ScanStatus.Text = ex.Message;
        }
        finally
        {
            SetStartBusy(false);
        }
    }

    private async void ScanBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter) return;
        e.Handled = true;
        var value = ScanBox.Text?.Trim() ?? string.Empty;
        // The box is cleared before the awaited call, so the next hardware scan starts on an empty
        // field.
        ScanBox.Text = string.Empty;
        if (value.Length == 0 || _sessionId == 0) return;

        // An empty box (NaN) or a value below 1 becomes 1. For example, 0.5 gives 1, and 2.5 gives
        // 2.5m.
        var quantity = double.IsNaN(QtyBox.Value) || QtyBox.Value < 1 ? 1m : (decimal)QtyBox.Value;

        try
        {
            var result = await Vm!.Model.ScanAsync(_sessionId, value, _serialContextProductId, quantity);

            // This branch only sets the serial context. It does not refresh the list or reset the
            // quantity, so the following scans are sent with this product id.
            if (result.Resolution.ResolutionType == ScanResolutionTypeEnum.MatchedSerializedProduct)
            {
                _serialContextProductId = result.Resolution.ProductId;
                SerialContextText.Text = $"Scanning serials for {result.Resolution.ProductSku}  {result.Resolution.ProductName}";
                SerialContextBanner.Visibility = Visibility.Visible;
                ScanStatus.Text = "Serialized product selected — scan each unit's serial number.";
            }
            else
            {
                // Quantity lines read like "Added ABC ×2.5", with the 0.## format dropping
                // trailing zeros; serial lines read like "Added ABC S/N 123".
                ScanStatus.Text = result.Line is { } line
                    ? $"Added {line.ProductSku} {(string.IsNullOrEmpty(line.SerialNumber) ? $"×{line.Quantity:0.##}" : "S/N " + line.SerialNumber)}"
                    : "Scan recorded.";
                QtyBox.Value = 1;
                await RefreshScansAsync();
            }
        }
        catch (Exception ex)
        {
            ScanStatus.Text = ex.Message;
        }
        // Focus returns to the scan box after both success and failure so that scanning can go on.
        ScanBox.Focus(FocusState.Programmatic);
    }

    private void ClearSerialContext_Click(object sender, RoutedEventArgs e)
    {
        _serialContextProductId = null;
        SerialContextBanner.Visibility = Visibility.Collapsed;
        ScanStatus.Text = string.Empty;
        ScanBox.Focus(FocusState.Programmatic);
    }

    private async void DeleteScan_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag must hold the scan line id as an int; otherwise the click does nothing.
        if (sender is Microsoft.UI.Xaml.Controls.Button btn && btn.Tag is int scanId)
        {
            try
            {
                await Vm!.Model.DeleteScanAsync(_sessionId, scanId);
                await RefreshScansAsync();
            }
            catch (Exception ex)
            {
                ScanStatus.Text = ex.Message;
            }
        }
    }

    private async System.Threading.Tasks.Task RefreshScansAsync()
    {
        var scans = await Vm!.Model.GetScansAsync(_sessionId);
        // The whole collection is rebuilt from the server result instead of being patched, so the
        // list matches the server after each add or delete.
        _scans = new ObservableCollection<ScanRowVm>(scans.Select(s => new ScanRowVm(s)));
        ScansList.ItemsSource = _scans;
        ScanCountText.Text = $"{scans.Count} line(s)";
        // Compare is possible only once at least one line exists.
        ToCompareButton.IsEnabled = scans.Count > 0;
    }

    private async void ToCompare_Click(object sender, RoutedEventArgs e)
    {
        // The step switches before loading, so step 2 is shown even when reconciliation fails and
        // the error appears there.
        SetStep(2);
        await LoadReconciliationAsync();
    }

    private async System.Threading.Tasks.Task LoadReconciliationAsync()
    {
        try
        {
            var result = await Vm!.Model.ReconcileAsync(_sessionId);
            // Buckets of type None are dropped. If nothing remains, the empty text is shown and
            // Resolve stays disabled.
            _buckets = result.Buckets
                .Where(b => b.Bucket != InventoryDiscrepancyBucketEnum.None)
                .Select(b => new BucketVm(b))
                .ToList();
            BucketsList.ItemsSource = _buckets;
            CompareEmptyText.Visibility = _buckets.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            ToResolveButton.IsEnabled = _buckets.Count > 0;
        }
        catch (Exception ex)
        {
            // The error reuses the empty-state text block.
            CompareEmptyText.Text = ex.Message;
            CompareEmptyText.Visibility = Visibility.Visible;
            ToResolveButton.IsEnabled = false;
        }
    }

    private void BackToScan_Click(object sender, RoutedEventArgs e) => SetStep(1);

    private void ToResolve_Click(object sender, RoutedEventArgs e)
    {
        // The count reflects the IsSelected flags at this moment. Post reads them again, so
        // changes made after going back to compare are included.
        var selected = SelectedSelections();
        ResolveSummary.Text = $"{selected.Count} discrepancy row(s) selected. Posting creates an inventory-adjustment order "
            + "for surplus/missing/count-off rows and transfer moves for wrong-location serials.";
        ResolveResult.Text = string.Empty;
        PostButton.IsEnabled = selected.Count > 0;
        PostButton.Visibility = Visibility.Visible;
        BackToCompareButton.IsEnabled = true;
        StartNewButton.Visibility = Visibility.Collapsed;
        SetStep(3);
    }

    private void BackToCompare_Click(object sender, RoutedEventArgs e) => SetStep(2);

    private async void Post_Click(object sender, RoutedEventArgs e)
    {
        var selected = SelectedSelections();
        if (selected.Count == 0) return;
        SetResolveBusy(true);
        try
        {
            var result = await Vm!.Model.ResolveAsync(_sessionId, selected);
            // For example, order 42 with two moves gives "Posted 5 row(s): adjustment order #42, 2
            // transfer move(s)."
            var adjustment = result.AdjustmentOrderId is { } ao ? $"adjustment order #{ao}" : "no adjustment order";
            var moves = result.InventoryMoveIds.Count > 0 ? $"{result.InventoryMoveIds.Count} transfer move(s)" : "no transfers";
            ResolveResult.Text = $"Posted {result.AppliedRowCount} row(s): {adjustment}, {moves}. The session is now closed.";
            // The session is closed after posting, so Post and Back are turned off and only Start
            // new is offered.
            PostButton.IsEnabled = false;
            PostButton.Visibility = Visibility.Collapsed;
            BackToCompareButton.IsEnabled = false;
            StartNewButton.Visibility = Visibility.Visible;
        }
        catch (Exception ex)
        {
            ResolveResult.Text = ex.Message;
        }
        finally
        {
            SetResolveBusy(false);
        }
    }

    private void StartNew_Click(object sender, RoutedEventArgs e)
    {
        _sessionId = 0;
        _serialContextProductId = null;
        _buckets = new();
        // A fresh empty collection is bound so that the old session's lines disappear from the
        // list.
        _scans = new();
        ScansList.ItemsSource = _scans;
        BucketsList.ItemsSource = null;
        ScanCountText.Text = string.Empty;
        ScanStatus.Text = string.Empty;
        ResolveResult.Text = string.Empty;
        SerialContextBanner.Visibility = Visibility.Collapsed;
        ScanEntryPanel.Visibility = Visibility.Collapsed;
        LocationPickerPanel.Visibility = Visibility.Visible;
        LocationCombo.SelectedItem = null;
        SetStep(1);
    }

    /// <summary>
    /// Flattens the rows of all buckets and keeps the selected ones as bucket, product and serial
    /// entries for ResolveAsync.
    /// </summary>
    private List<InventoryDiscrepancySelectionDto> SelectedSelections()
        => _buckets
            .SelectMany(b => b.Rows)
            .Where(r => r.IsSelected)
            .Select(r => new InventoryDiscrepancySelectionDto
            {
                Bucket = r.Bucket,
                ProductId = r.ProductId,
                SerialNumber = r.SerialNumber,
            })
            .ToList();

    /// <summary>
    /// Any step other than 1 to 3 hides all three panels and clears the header.
    /// </summary>
    private void SetStep(int step)
    {
        Step1Panel.Visibility = step == 1 ? Visibility.Visible : Visibility.Collapsed;
        Step2Panel.Visibility = step == 2 ? Visibility.Visible : Visibility.Collapsed;
        Step3Panel.Visibility = step == 3 ? Visibility.Visible : Visibility.Collapsed;
        StepHeader.Text = step switch
        {
            1 => "Step 1 of 3 — Scan",
            2 => "Step 2 of 3 — Compare",
            3 => "Step 3 of 3 — Resolve",
            _ => string.Empty,
        };
    }

    private void SetStartBusy(bool busy)
    {
        StartBusy.IsActive = busy;
        StartBusy.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        // Start stays disabled while the request runs, so a double click cannot send a second
        // start request.
        StartButton.IsEnabled = !busy;
    }

    private void SetResolveBusy(bool busy)
    {
        ResolveBusy.IsActive = busy;
        ResolveBusy.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        PostButton.IsEnabled = !busy;
    }

}
