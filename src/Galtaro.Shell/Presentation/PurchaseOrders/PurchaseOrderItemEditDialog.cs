using System;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.PurchaseOrders;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Orders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Edit dialog for one purchase-order line.
///
/// The editable fields are <b>Description</b>, <b>Qty Ordered</b>,
/// <b>Price</b> and <b>Disc %</b>.
/// </summary>
public sealed partial class PurchaseOrderItemEditDialog : ContentDialog
{
    private readonly PurchaseOrderItemDto _item;
    private readonly bool _isEditable;
    private readonly string _baseline;
    private readonly OrderItemEditField _focusField;

    /// <param name="focusField">
    /// Which field should receive focus and caret the moment the dialog
    /// lands. <see cref="OrderItemEditField.None"/> is the default: plain
    /// Edit opens without focus.
    /// </param>
    public PurchaseOrderItemEditDialog(PurchaseOrderLineRow row, OrderItemEditField focusField = OrderItemEditField.None)
    {
        InitializeComponent();
        // Return inserts a newline in the multi-line Description instead of
        // firing the primary button (Save).
        DialogEnterKey.KeepInTextBox(DescriptionBox);
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        _item = row.Item ?? throw new ArgumentException("Row has no purchase-order line to edit.", nameof(row));
        _isEditable = row.IsEditable;

        ProductText.Text = row.ProductDisplay;
        DescriptionBox.Text = _item.Description ?? string.Empty;
        // The display uses the current culture, the same one decimal.TryParse reads with, so the
        // shown text parses back.
        QtyBox.Text = _item.Quantity.ToString("0.############################");
        PriceBox.Text = _item.Price.ToString("0.00##########################");
        DiscountBox.Text = (_item.Discount * 100m).ToString("0.##");

        if (_item.ReceivedQuantity != 0m)
        {
            ReceivedText.Text = $"{_item.ReceivedQuantity:0.##} already received.";
            ReceivedText.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        }

        // Part of a bundle: the quantity comes from the parent line, so
        // lock the box and say so.
        if (_item.ParentId > 0)
        {
            QtyBox.IsReadOnly = true;
            BundleComponentText.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        }

        UpdateExtendedPrice();

        // Enable Save only when something actually changed — avoids the
        // round-trip entirely when nothing was modified.
        _baseline = CurrentSignature();
        IsPrimaryButtonEnabled = false;

        if (!_isEditable)
        {
            DescriptionBox.IsReadOnly = true;
            QtyBox.IsReadOnly = true;
            PriceBox.IsReadOnly = true;
            DiscountBox.IsReadOnly = true;
            ReadOnlyText.Visibility = Microsoft.UI.Xaml.Visibility.Visible;
        }

        // Focus lands once the dialog has opened (and only on the control
        // the caller's field picks).
        _focusField = focusField;
        if (_focusField is not OrderItemEditField.None)
        {
            EditorFocus.FocusWhenOpened(this, PickFocusField, OnFocusFieldLanded);
        }
    }

    /// <summary>Which control to focus for the picked field (null → none).</summary>
    private Control PickFocusField() => _focusField switch
    {
        OrderItemEditField.Description => DescriptionBox,
        OrderItemEditField.Quantity => QtyBox,
        OrderItemEditField.Price => PriceBox,
        OrderItemEditField.Discount => DiscountBox,
        _ => null,
    };

    /// <summary>
    /// Once focus lands, the numeric boxes select their full contents
    /// (Description keeps its caret in place).
    /// </summary>
    private void OnFocusFieldLanded(Control target)
    {
        // Description is multi-line prose, so selecting all of it would risk overwriting it with
        // the first keystroke.
        if (target is TextBox textBox && !ReferenceEquals(target, DescriptionBox))
        {
            textBox.SelectAll();
        }
    }

    private string CurrentSignature() => string.Join(
        "|",
        DescriptionBox.Text ?? string.Empty,
        QtyBox.Text ?? string.Empty,
        PriceBox.Text ?? string.Empty,
        DiscountBox.Text ?? string.Empty);

    private void OnTextFieldChanged(object sender, TextChangedEventArgs e)
    {
        // Read-only dialogs never enable Save, even if the text still changes programmatically.
        IsPrimaryButtonEnabled = _isEditable && CurrentSignature() != _baseline;
        UpdateExtendedPrice();
    }

    /// <summary>Re-read the three numeric fields (falling back to the original value per field on parse failure).</summary>
    private void UpdateExtendedPrice()
    {
        // A box that fails to parse falls back to the original value, so the total stays visible
        // while the user is mid-edit.
        var qty = decimal.TryParse(QtyBox.Text, out var parsedQty) ? parsedQty : _item.Quantity;
        var price = decimal.TryParse(PriceBox.Text, out var parsedPrice) ? parsedPrice : _item.Price;
        // The box shows a percent, but the item stores a fraction. Typing 12.5 gives 0.125, and a
        // stored 0.15 is shown as "15".
        var discount = decimal.TryParse(DiscountBox.Text, out var parsedDiscount) ? parsedDiscount / 100m : _item.Discount;
        // Example: qty 3, price 10.00, disc 15 gives 3 × 10.00 × 0.85 = 25.50, formatted in the
        // current culture's currency.
        ExtendedPriceText.Text = $"Ext: {(qty * price * (1m - discount)):C}";
    }

    /// <summary>
    /// Builds a patch containing only the fields that changed from the
    /// original item. Returns null when nothing actually changed (the
    /// caller treats that as a no-op).
    /// </summary>
    public PurchaseOrderItemPatchRequestDto BuildPatch()
    {
        var patch = new PurchaseOrderItemPatchRequestDto();
        var changed = false;

        // This compares parsed values, not text, so "5.0" against a stored 5 is not sent. Text
        // that does not parse is left out of the patch silently.
        if (decimal.TryParse(QtyBox.Text, out var qty) && qty != _item.Quantity)
        {
            patch.Quantity = qty;
            changed = true;
        }

        if (decimal.TryParse(PriceBox.Text, out var price) && price != _item.Price)
        {
            patch.Price = price;
            changed = true;
        }

        // The percent is converted back to a fraction before comparing, so the patch carries the
        // same unit the item stores.
        if (decimal.TryParse(DiscountBox.Text, out var discountPercent)
            && (discountPercent / 100m) is var discount
            && discount != _item.Discount)
        {
            patch.Discount = discount;
            changed = true;
        }

        var description = DescriptionBox.Text ?? string.Empty;
        // A null description and an empty one count as equal, so clearing a null description sends
        // nothing.
        if (!string.Equals(description, _item.Description ?? string.Empty, StringComparison.Ordinal))
        {
            patch.Description = description;
            changed = true;
        }

        // Null means no field differs, even if Save was enabled by a text-only change such as "5"
        // becoming "5.0".
        return changed ? patch : null;
    }
}
