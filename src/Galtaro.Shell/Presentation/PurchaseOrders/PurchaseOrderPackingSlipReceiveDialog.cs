using System;
using Uno.Extensions.Reactive;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Data.Dto.PurchaseOrders;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Quantity received on a purchase-order packing slip's line. The dialog has one decimal input.
/// On primary it saves through the editor model's <c>SetItemQuantityAsync</c>. When the save is
/// declined, it shows an error InfoBar.
///
/// A 0 is allowed — that's the whole point: a packing slip records what actually arrived, so a
/// line nothing arrived on is recorded at 0 and stays Outstanding to appear on a later slip.
/// </summary>
public sealed partial class PurchaseOrderPackingSlipReceiveDialog : ContentDialog
{
    private readonly PurchaseOrderPackingSlipEditorViewModel _vm;
    private readonly PurchaseOrderPackingSlipItemDto _item;
    private readonly bool _canEdit;

    public PurchaseOrderPackingSlipReceiveDialog(PurchaseOrderPackingSlipEditorViewModel vm, PurchaseOrderLineRow row)
    {
        InitializeComponent();
        // A ContentDialog is its own visual tree, so it doesn't inherit the app's active theme —
        // it falls back to the Fluent default (black in dark mode) for any ThemeResource it uses
        // unless its theme is pinned. See ContentDialogStyleHelper.
        ContentDialogStyleHelper.ApplyCurrentTheme(this);
        _vm   = vm;
        _item = row.SlipItem ?? throw new ArgumentException("Row has no packing-slip line.", nameof(row));
        // Only top-level lines are editable: a ParentId of 0 means not a bundle component, and a
        // received slip makes the row non-editable.
        _canEdit = row.IsEditable && _item.ParentId == 0;

        ProductText.Text = row.ProductDisplay;
        OrderedText.Text = $"Ordered on the purchase order: {_item.OrderedQuantity:0.##}";
        // Format "0.##" shows at most two decimals, so 2.5 appears as "2.5" and 3 as "3".
        QtyBox.Text      = _item.Quantity.ToString("0.##");
        QtyBox.IsReadOnly = !_canEdit;

        if (_item.IsSerialized)
        {
            SerialsText.Text = $"{_item.Serials.Count} serial number(s) entered. Posting needs one per unit received — use the Serials button on the line.";
            SerialsText.Visibility = Visibility.Visible;
        }

        if (_item.ParentId > 0)
        {
            // Bundle component — it mirrors the bundle line, so its quantity is driven from there.
            ShowLocked("This is a bundle component — its quantity follows the bundle line. Change the bundle line instead.");
        }
        else if (!row.IsEditable)
        {
            ShowLocked("This packing slip has been received. Unpost it to change quantities.");
        }

        if (_canEdit)
        {
            // Selecting all lets the first keystroke replace the current quantity.
            EditorFocus.FocusWhenOpened(this, pick: () => QtyBox, then: _ => QtyBox.SelectAll());
        }
    }

    private void ShowLocked(string message)
    {
        LockedText.Text = message;
        LockedText.Visibility = Visibility.Visible;
        ZeroHintText.Visibility = Visibility.Collapsed; // the zero hint doesn't apply to a locked line
    }

    /// <summary>
    /// Zero passes, so "0" is a valid quantity; parsing uses the current culture.
    /// </summary>
    private bool TryGetQuantity(out decimal quantity)
        => decimal.TryParse(QtyBox.Text, out quantity) && quantity >= 0;

    /// Primary is only useful when there's a valid, changed quantity — a Save that changes nothing
    /// would just close the dialog, after a round trip.
    private void QtyBox_TextChanged(object sender, TextChangedEventArgs e)
        => IsPrimaryButtonEnabled = _canEdit && TryGetQuantity(out var q) && q != _item.Quantity;

    private async void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // An unparseable or negative entry cancels the click so the dialog stays open; this can
        // only happen via Enter, since TextChanged keeps Save disabled for such text.
        if (!TryGetQuantity(out var quantity)) { args.Cancel = true; return; }

        // The deferral holds the dialog open across the await, so setting Cancel after the save
        // still takes effect; Complete in finally releases it even if the save throws.
        var deferral = args.GetDeferral();
        try
        {
            // Clear any earlier error before retrying so a stale message doesn't linger.
            ErrorBanner.IsOpen = false;
            var ok = await _vm.Model.SetItemQuantityAsync(_item.Id, quantity);
            if (!ok)
            {
                args.Cancel = true;
                var banner = ErrorBanner;
                banner.Message = await _vm.Model.LastError ?? "Couldn't change the received quantity.";
                ErrorBanner.IsOpen = true;
            }
        }
        finally
        {
            deferral.Complete();
        }
    }
}
