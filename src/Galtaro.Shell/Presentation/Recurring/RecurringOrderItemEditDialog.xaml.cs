/*
 * Edits one recurring order item row in a dialog: the constructor loads the row's text into four
 * boxes and records their combined text as a baseline. Each text change compares the current
 * combined text with that baseline to decide whether the primary button is enabled.
 * ApplyAndWriteBack then copies the box text onto the row and hands off to the row's own
 * write-back.
 */
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringOrderItemEditDialog : ContentDialog
{
    private readonly RecurringOrderItemRow _row;
    private string _baseline = string.Empty;

    public RecurringOrderItemEditDialog(RecurringOrderItemRow row)
    {
        InitializeComponent();
        _row = row;
        DescriptionBox.Text = row.Description ?? string.Empty;
        QtyBox.Text = row.QuantityText;
        PriceBox.Text = row.PriceText;
        DiscountBox.Text = row.DiscountText;
        // Taken after the boxes are filled, so the baseline matches what the user first sees.
        _baseline = CurrentSignature();
        IsPrimaryButtonEnabled = false;
    }

    private static string Signature(string description, string qty, string price, string discount) =>
        string.Join('|', [description, qty, price, discount]);

    private string CurrentSignature() =>
        Signature(DescriptionBox.Text ?? string.Empty,
            QtyBox.Text ?? string.Empty,
            PriceBox.Text ?? string.Empty,
            DiscountBox.Text ?? string.Empty);

    /// <summary>
    /// Typing a field back to its original text disables the primary button again, since only the
    /// combined text is compared.
    /// </summary>
    private void OnFieldChanged(object sender, TextChangedEventArgs e) =>
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;

    /// <summary>
    /// Copies the edited values back onto the row, then writes the row back onto its DTO.
    /// Returns the result of that write-back.
    /// </summary>
    public bool ApplyAndWriteBack()
    {
        // The row keeps these edited values even when ApplyToDto returns false.
        _row.Description = DescriptionBox.Text;
        _row.QuantityText = QtyBox.Text;
        _row.PriceText = PriceBox.Text;
        _row.DiscountText = DiscountBox.Text;
        return _row.ApplyToDto();
    }
}
