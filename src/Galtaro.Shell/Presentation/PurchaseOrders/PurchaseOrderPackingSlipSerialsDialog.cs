/*
 * Collects the serial numbers for one packing slip item. It works on a copied collection bound to
 * the list, and every change to it refreshes the count text. Serials are added one at a time or as
 * a generated range, and case-insensitive duplicates are kept out. The primary button saves the
 * list through the view model's model and keeps the dialog open with an error if the save fails.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Uno.Extensions.Reactive;
using Windows.System;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

public sealed partial class PurchaseOrderPackingSlipSerialsDialog : ContentDialog
{
    private readonly PurchaseOrderPackingSlipEditorViewModel _vm;
    private readonly int _packingSlipItemId;
    private readonly decimal _requiredQuantity;
    private readonly System.Collections.ObjectModel.ObservableCollection<string> _serials;

    public PurchaseOrderPackingSlipSerialsDialog(
        PurchaseOrderPackingSlipEditorViewModel vm,
        int packingSlipItemId,
        string productName,
        decimal requiredQuantity,
        System.Collections.Generic.IEnumerable<string> currentSerials)
    {
        this.InitializeComponent();
        Helpers.ContentDialogStyleHelper.ApplyCurrentTheme(this);

        _vm = vm;
        _packingSlipItemId = packingSlipItemId;
        _requiredQuantity = requiredQuantity;
        // The constructor copies the incoming serials, so edits touch only this dialog's
        // collection until the save.
        _serials = new System.Collections.ObjectModel.ObservableCollection<string>(currentSerials);

        ProductNameText.Text = productName;
        SerialsList.ItemsSource = _serials;
        // Count text follows every add or remove; the direct call after it fills the text before
        // any change happens.
        _serials.CollectionChanged += (_, _) => UpdateCountText();
        UpdateCountText();
    }

    private void UpdateCountText()
    {
        // The "0.##" format trims trailing zeros, so 2.50 shows as "2.5".
        RequiredText.Text = $"Requires {_requiredQuantity:0.##} serial number(s).";
        CountText.Text = $"{_serials.Count} of {_requiredQuantity:0.##} entered";
    }

    private void AddRange_Click(object sender, RoutedEventArgs e)
    {
        ErrorBanner.IsOpen = false;

        if (!SerialRangeGenerator.TryGenerate(FromBox.Text, ToBox.Text, out var generated, out var error))
        {
            ShowError(error ?? "Couldn't generate that range.");
            return;
        }

        // The cast truncates and Max stops the result going negative: required 5 with 3 entered
        // leaves 2, and 6 entered leaves 0.
        var remaining = System.Math.Max(0, (int)_requiredQuantity - _serials.Count);
        // This compares the full generated count, before serials already in the list are skipped
        // below.
        if (generated.Count > remaining)
        {
            ShowError($"That range has {generated.Count} serial numbers, but only {remaining} more are needed.");
            return;
        }

        foreach (var serial in generated)
        {
            // Matches ignore case, so "ab1" is skipped when "AB1" is present, with no error shown.
            if (!System.Linq.Enumerable.Any(_serials, s => string.Equals(s, serial, System.StringComparison.OrdinalIgnoreCase)))
                _serials.Add(serial);
        }

        // The range boxes are cleared only after a successful add, so a rejected range stays
        // editable.
        FromBox.Text = string.Empty;
        ToBox.Text = string.Empty;
    }

    private void AddSingle_Click(object sender, RoutedEventArgs e) => AddSingleSerial();

    private void SingleSerialBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter)
            return;

        AddSingleSerial();
        // Marking Enter handled stops the key being routed further.
        e.Handled = true;
    }

    private void AddSingleSerial()
    {
        ErrorBanner.IsOpen = false;

        var serial = SingleSerialBox.Text.Trim();
        // Input that is blank after trimming is ignored without an error.
        if (serial.Length == 0)
            return;

        if (System.Linq.Enumerable.Any(_serials, s => string.Equals(s, serial, System.StringComparison.OrdinalIgnoreCase)))
        {
            ShowError($"\"{serial}\" is already in the list.");
            return;
        }

        _serials.Add(serial);
        SingleSerialBox.Text = string.Empty;
    }

    private void RemoveSerial_Click(object sender, RoutedEventArgs e)
    {
        // Each remove button carries its serial in Tag; Remove deletes the first item equal to it.
        if (sender is FrameworkElement { Tag: string serial })
            _serials.Remove(serial);
    }

    private void ShowError(string message)
    {
        ErrorBanner.Title = string.Empty;
        ErrorBanner.Message = message;
        ErrorBanner.IsOpen = true;
    }

    private async void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // The deferral holds the dialog open while the save runs, and the finally block always
        // completes it.
        var deferral = args.GetDeferral();
        try
        {
            ErrorBanner.IsOpen = false;
            var ok = await _vm.Model.SetItemSerialsAsync(_packingSlipItemId, System.Linq.Enumerable.ToList(_serials));
            if (!ok)
            {
                // Cancelling keeps the dialog open so the error banner can be seen and the list
                // corrected.
                args.Cancel = true;
                var reason = await _vm.Model.LastError;
                ShowError(reason ?? "Couldn't save serial numbers.");
            }
        }
        finally
        {
            deferral.Complete();
        }
    }
}
