/*
 * Edits an order's header fields in a dialog and reports the chosen values back to the caller. The
 * constructor fills six combo boxes, two text boxes and two date pickers from the order and the
 * lookup lists. It then records a text signature of those values as the baseline. Each change
 * handler rebuilds the signature and enables the primary button only while it differs from that
 * baseline. When the dialog opens, the field named by the caller receives focus, and if that field
 * is a combo box its list is opened.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderHeaderEditDialog : ContentDialog
{
    /// <summary>
    /// The field the caller asked to start on; it is read once, in OnOpened.
    /// </summary>
    private readonly OrderHeaderField _focus;
    /// <summary>
    /// The signature of the loaded values; it stays empty until the constructor sets it after
    /// filling every control.
    /// </summary>
    private string _baseline = string.Empty;

    public OrderHeaderEditDialog(
        OrderInformationDto order,
        IReadOnlyList<OrderTypeDto> orderTypes,
        IReadOnlyList<OrderTermDto> orderTerms,
        IReadOnlyList<AccountingClassDto> accountingClasses,
        IReadOnlyList<OrderCategoryDto> orderCategories,
        IReadOnlyList<InventoryLocationDto> inventoryLocations,
        IReadOnlyList<TaxCodeDto> taxCodes,
        OrderHeaderField focus)
    {
        InitializeComponent();
        DialogEnterKey.KeepInTextBox(NotesBox, MemoBox);
        _focus = focus;

        OrderTypeCombo.ItemsSource = orderTypes;
        OrderTermCombo.ItemsSource = orderTerms;
        AccountingClassCombo.ItemsSource = accountingClasses;
        OrderCategoryCombo.ItemsSource = orderCategories;
        InventoryLocationCombo.ItemsSource = inventoryLocations;
        TaxCodeCombo.ItemsSource = taxCodes;

        // The ids are applied after every ItemsSource is assigned, so each combo already has its
        // items to match against.
        OrderTypeCombo.SelectedValue = order.OrderTypeId;
        OrderTermCombo.SelectedValue = order.OrderTermId;
        AccountingClassCombo.SelectedValue = order.AccountingClassId;
        OrderCategoryCombo.SelectedValue = order.OrderCategoryId;
        InventoryLocationCombo.SelectedValue = order.InventoryLocationId;
        TaxCodeCombo.SelectedValue = order.TaxCodeId;

        NotesBox.Text = order.Notes ?? string.Empty;
        MemoBox.Text = order.Memo ?? string.Empty;
        // Converts the stored date to midnight; the OrderDate and InstalledDate getters read back
        // DateTime, so the calendar day round-trips.
        OrderDatePicker.Date = new DateTimeOffset(order.OrderDate.ToDateTime(TimeOnly.MinValue));
        InstallDatePicker.Date = order.InstalledDate.HasValue
            ? new DateTimeOffset(order.InstalledDate.Value.ToDateTime(TimeOnly.MinValue))
            : null;

        // This must follow all the assignments above; taken earlier, the loaded values themselves
        // would count as edits.
        _baseline = CurrentSignature();
        // Change handlers that fire during setup compare against the empty baseline and may have
        // enabled the button, so it is reset here.
        IsPrimaryButtonEnabled = false;

        Opened += OnOpened;
    }

    /// <summary>
    /// Joins the ten values with '|' so that the dirty check is one string comparison.
    /// </summary>
    private static string Signature(string orderType, string orderDate, string installDate,
        string term, string accountingClass, string category, string inventory, string taxCode,
        string notes, string memo)
        => string.Join('|', orderType, orderDate, installDate, term, accountingClass, category,
                       inventory, taxCode, notes, memo);

    /// <summary>
    /// A null selection becomes "0" and null dates or text become empty, so two unset states
    /// compare equal.
    /// </summary>
    private string CurrentSignature()
        => Signature(OrderTypeCombo.SelectedValue?.ToString() ?? "0",
                     OrderDatePicker.Date?.ToString() ?? string.Empty,
                     InstallDatePicker.Date?.ToString() ?? string.Empty,
                     OrderTermCombo.SelectedValue?.ToString() ?? "0",
                     AccountingClassCombo.SelectedValue?.ToString() ?? "0",
                     OrderCategoryCombo.SelectedValue?.ToString() ?? "0",
                     InventoryLocationCombo.SelectedValue?.ToString() ?? "0",
                     TaxCodeCombo.SelectedValue?.ToString() ?? "0",
                     NotesBox.Text ?? string.Empty,
                     MemoBox.Text ?? string.Empty);

    /// <summary>
    /// Undoing every edit makes the signature match the baseline again, which disables the button.
    /// </summary>
    private void RecomputeDirty() =>
        IsPrimaryButtonEnabled = CurrentSignature() != _baseline;

    private void OnTextFieldChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e)
        => RecomputeDirty();

    private void OnComboChanged(object sender, Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e)
        => RecomputeDirty();

    private void OnDateChanged(
        Microsoft.UI.Xaml.Controls.CalendarDatePicker sender,
        Microsoft.UI.Xaml.Controls.CalendarDatePickerDateChangedEventArgs args)
        => RecomputeDirty();

    /// <summary>
    /// Unsubscribes first so that it runs only on the first opening; any unlisted enum value falls
    /// back to the order type combo.
    /// </summary>
    private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        Opened -= OnOpened;
        Microsoft.UI.Xaml.Controls.Control? target = _focus switch
        {
            OrderHeaderField.OrderType => OrderTypeCombo,
            OrderHeaderField.OrderDate => OrderDatePicker,
            OrderHeaderField.InstallDate => InstallDatePicker,
            OrderHeaderField.Terms => OrderTermCombo,
            OrderHeaderField.AccountingClass => AccountingClassCombo,
            OrderHeaderField.Category => OrderCategoryCombo,
            OrderHeaderField.Inventory => InventoryLocationCombo,
            OrderHeaderField.TaxCode => TaxCodeCombo,
            OrderHeaderField.Notes => NotesBox,
            OrderHeaderField.Memo => MemoBox,
            _ => OrderTypeCombo,
        };

        if (target is null) return;

        // Focus, then (for combos) drop the list open, deferred down the
        // dispatcher queue rather than done synchronously here.
        DispatcherQueue.TryEnqueue(() =>
        {
            target.Focus(FocusState.Programmatic);
            if (target is ComboBox combo)
            {
                combo.IsDropDownOpen = true;
            }
        });
    }

    /// <summary>
    /// `as int?` yields null when nothing is selected or the selected value is not an int.
    /// </summary>
    public int? OrderTypeId => OrderTypeCombo.SelectedValue as int?;
    public int? OrderTermId => OrderTermCombo.SelectedValue as int?;
    public int? AccountingClassId => AccountingClassCombo.SelectedValue as int?;
    public int? OrderCategoryId => OrderCategoryCombo.SelectedValue as int?;
    public int? InventoryLocationId => InventoryLocationCombo.SelectedValue as int?;
    public int? TaxCodeId => TaxCodeCombo.SelectedValue as int?;
    /// <summary>
    /// Keeps only the calendar day of the picker's DateTime and drops the time and offset.
    /// </summary>
    public DateOnly? OrderDate => OrderDatePicker.Date is { } d ? DateOnly.FromDateTime(d.DateTime) : null;
    public DateOnly? InstalledDate => InstallDatePicker.Date is { } d ? DateOnly.FromDateTime(d.DateTime) : null;
    public string? Notes => NotesBox.Text;
    public string? Memo => MemoBox.Text;
}
