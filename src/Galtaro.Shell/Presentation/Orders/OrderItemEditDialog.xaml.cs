/*
 * Shows one order line in a dialog, lets the user edit it, and then writes the edits back onto
 * that same row. The constructor copies the row into the controls and records a text signature of
 * them as the baseline. Every change handler rebuilds the signature and enables Save only when it
 * differs from the baseline. The serial box filters a private master list as the user types.
 * ApplyAndBuildPatch is meant to be called once the dialog is done, and it copies the controls
 * onto the row before asking the row for its patch.
 */
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Edit dialog for one order line: quantity, description, price, discount, serial number
/// and taxable. Primary (Save) is disabled until something actually changes. Serial numbers
/// are offered from the available serials for that product; typing narrows the list.
/// </summary>
public sealed partial class OrderItemEditDialog : ContentDialog
{
    private readonly OrderItemRow _row;
    private readonly bool _isEditable;
    private readonly bool _focusSerial;
    private string _baseline = string.Empty;
    /// <summary>
    /// Master list of serial choices that every filter reads from. It also holds the row's current
    /// serial.
    /// </summary>
    private readonly List<string> _allSerials = new();

    public OrderItemEditDialog(
        OrderItemRow row,
        IReadOnlyList<string>? availableSerials = null,
        bool focusSerial = false)
    {
        InitializeComponent();
        DialogEnterKey.KeepInTextBox(DescriptionBox);

        _row = row;
        _focusSerial = focusSerial;

        ProductSkuText.Text = row.ProductSku;
        DescriptionBox.Text = row.DescriptionText;
        QtyBox.Text = row.QuantityText;
        PriceBox.Text = row.PriceText;
        DiscountBox.Text = row.DiscountText;
        TaxableCheck.IsChecked = row.IsTaxable;

        SerialBox.Visibility = row.IsSerialized ? Visibility.Visible : Visibility.Collapsed;
        var serials = new List<string>(availableSerials ?? Array.Empty<string>());
        var current = row.SerialNumber;
        // If the current serial is not among the available ones, it goes at the front so it still
        // appears as a choice.
        if (!string.IsNullOrWhiteSpace(current) && !serials.Contains(current))
        {
            serials.Insert(0, current);
        }
        _allSerials.AddRange(serials);
        SerialBox.ItemsSource = serials;
        SerialBox.Text = current ?? string.Empty;

        ExtendedPriceText.Text = $"Ext: {row.ExtendedPriceText}";

        _isEditable = row.IsEditable;
        // The baseline is taken after every control is filled, so the dialog always opens with
        // Save disabled.
        _baseline = CurrentSignature();
        IsPrimaryButtonEnabled = false;

        if (!row.IsEditable)
        {
            DescriptionBox.IsReadOnly = true;
            QtyBox.IsReadOnly = true;
            PriceBox.IsReadOnly = true;
            DiscountBox.IsReadOnly = true;
            SerialBox.IsEnabled = false;
            TaxableCheck.IsEnabled = false;
        }

        // keyboard entry starts at serial → open the dropdown so picking is one motion
        if (_focusSerial)
        {
            // The handler is only attached on request, and it waits for Opened so that focus can
            // actually land inside the shown dialog.
            Opened += OnOpenedFocusSerial;
        }
    }

    private void OnOpenedFocusSerial(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        if (!_row.IsSerialized || !_isEditable)
        {
            return;
        }

        ShowAllSerials();
        SerialBox.Focus(FocusState.Programmatic);
        SerialBox.IsSuggestionListOpen = true;
    }

    private void OnSerialGotFocus(object sender, RoutedEventArgs e)
    {
        if (!_isEditable)
        {
            return;
        }

        // typing to narrow is allowed; but an empty query (fresh focus) shows everything
        if (!string.IsNullOrEmpty(SerialBox.Text))
        {
            return;
        }

        ShowAllSerials();
        SerialBox.IsSuggestionListOpen = true;
    }

    private void ShowAllSerials()
    {
        // The box gets a copy, so it never holds a reference to the master list.
        SerialBox.ItemsSource = _allSerials.ToList();
    }

    private static string Signature(
        string description,
        string qty,
        string price,
        string discount,
        string serial,
        string taxable)
        => string.Join("|", description, qty, price, discount, serial, taxable);

    private string CurrentSignature() => Signature(
        DescriptionBox.Text ?? string.Empty,
        QtyBox.Text ?? string.Empty,
        PriceBox.Text ?? string.Empty,
        DiscountBox.Text ?? string.Empty,
        SerialBox.Text ?? string.Empty,
        TaxableCheck.IsChecked?.ToString() ?? string.Empty);

    private void RecomputeDirty()
    {
        // Save enabled only when editable AND something actually changed
        IsPrimaryButtonEnabled = _isEditable && CurrentSignature() != _baseline;
    }

    private void OnTextFieldChanged(object sender, TextChangedEventArgs e)
    {
        RecomputeDirty();
    }

    private void OnSerialTextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typing refilters. Text set from code, such as picking a suggestion, keeps the
        // current list but still updates the dirty state.
        if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
        {
            var q = sender.Text ?? string.Empty;
            // A blank or whitespace query restores the full list. Otherwise the match is a
            // case-insensitive substring, so "7a" matches "SN-07A1".
            sender.ItemsSource = string.IsNullOrWhiteSpace(q)
                ? _allSerials.ToList()
                : _allSerials.Where(s => s.Contains(q, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        RecomputeDirty();
    }

    private void OnSerialSuggestionChosen(AutoSuggestBox sender, AutoSuggestBoxSuggestionChosenEventArgs args)
    {
        if (args.SelectedItem is string chosen)
        {
            sender.Text = chosen;
        }

        RecomputeDirty();
    }

    private void OnSerialQuerySubmitted(AutoSuggestBox sender, AutoSuggestBoxQuerySubmittedEventArgs args)
    {
        // A typed entry that matches no suggestion stays as typed.
        if (args.ChosenSuggestion is string chosen)
        {
            sender.Text = chosen;
        }

        RecomputeDirty();
    }

    private void OnCheckChanged(object sender, RoutedEventArgs e)
    {
        RecomputeDirty();
    }

    /// <summary>
    /// Writes the form values back onto the row, then returns the patch DTO built from it.
    /// </summary>
    public OrderItemPatchRequestDto ApplyAndBuildPatch()
    {
        _row.DescriptionText = DescriptionBox.Text;
        _row.QuantityText = QtyBox.Text;
        _row.PriceText = PriceBox.Text;
        _row.DiscountText = DiscountBox.Text;
        // An unset check state is saved as not taxable.
        _row.IsTaxable = TaxableCheck.IsChecked == true;
        _row.SerialNumber = SerialBox.Text;

        // Every field is written before this call because the patch is built from the row, not
        // from the controls.
        return _row.BuildPatch();
    }
}
