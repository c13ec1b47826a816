using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Globalization;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Payments.Enums;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Lets the user add a new payment to an order, or edit an existing
/// (non-split) payment, without leaving the order editor.
/// PrimaryButtonClick cancels if anything fails and the dialog stays open
/// to retry.
/// </summary>
public sealed partial class OrderAddPaymentDialog : ContentDialog
{
    private readonly IGaltaroClient _client;
    private OrderInformationDto _order;
    private IReadOnlyList<PaymentMethodDto> _methods = Array.Empty<PaymentMethodDto>();
    private IReadOnlyList<KeyValuePair<int, string>> _categories = Array.Empty<KeyValuePair<int, string>>();
    private string _baseline = "";

    /// <summary>
    /// Non-null when In Edit mode: the PaymentId of the payment being edited.
    /// </summary>
    private int? _editingPaymentId;

    /// <summary>
    /// In Edit mode: the payment's original send flag, so save only calls the
    /// API when the checkbox was actually changed. (Create mode always sends,
    /// defaulting to sent.)
    /// </summary>
    private bool _editingSendToAccounting;

    /// <summary>
    /// The approved card charge, kept when the order fetch after it fails, so Save fetches the
    /// order again instead of charging the card a second time.
    /// </summary>
    private PaymentProcessResultDto? _approvedCharge;

    /// <summary>
    /// The API's response after the payment was applied. XAML binding updates
    /// re-assign the page's Order on focus changes, which would wipe an
    /// in-place change, so the caller reads this instead.
    /// </summary>
    public OrderInformationDto UpdatedOrder { get; private set; }

    public OrderAddPaymentDialog()
    {
        this.InitializeComponent();
        _client = ServiceLocator.ServiceProvider.GetService<IGaltaroClient>();

        // The card control raises its own event rather than a XAML handler, so it is wired here to
        // keep Save state current.
        CardEntry.SelectionChanged += (_, _) => UpdateSaveState();
    }

    /// <summary>
    /// Loads payment methods and categories, pre-fills the balance, and
    /// snapshots the defaults for dirty tracking.
    /// </summary>
    public async Task LoadAsync(OrderInformationDto order)
    {
        _order = order;
        DatePicker.Date = DateTimeOffset.Now;
        // A zero or negative balance leaves Amount blank, which fails validation until the user
        // types an amount.
        if (order.Balance > 0)
            AmountBox.Text = order.Balance.ToString("0.00", CultureInfo.InvariantCulture);

        await LoadOptionsAsync(order, includeCard: true);

        ApplyMethodVisibility();
        // The snapshot is taken after the options load and the default category is picked, so
        // those defaults do not count as changes. A fresh Add therefore needs at least one edit
        // before Save enables.
        _baseline = CurrentSignature();
        UpdateSaveState();
    }

    /// <summary>
    /// Loads the dialog pre-filled from an existing (non-split) payment for
    /// in-place editing. Nothing is attached to the order until the user
    /// saves; on save the caller reads UpdatedOrder.
    /// </summary>
    public async Task LoadForEditAsync(OrderInformationDto order, OrderPaymentDto payment)
    {
        _order = order;
        _editingPaymentId = payment.PaymentId;

        Title = "Edit payment";
        AmountBox.Text = payment.Amount.ToString("0.00",
            CultureInfo.InvariantCulture);
        // The payment's date becomes local midnight, so the picker shows the same calendar day.
        DatePicker.Date =
            new DateTimeOffset(payment.PaymentDate.ToDateTime(TimeOnly.MinValue));

        await LoadOptionsAsync(order, includeCard: false,
            ensureMethodId: payment.PaymentMethod.Id);

        // Selecting items here raises the selection handlers, but the baseline is reset after
        // them.
        MethodCombo.SelectedItem = _methods.FirstOrDefault(
            m => m.Id == payment.PaymentMethod.Id);
        CategoryCombo.SelectedItem = _categories.FirstOrDefault(
            c => c.Key == payment.PaymentCategoryId);
        if (!string.IsNullOrWhiteSpace(payment.CheckNumber))
            CheckNumberBox.Text = payment.CheckNumber;

        _editingSendToAccounting = payment.SendToAccounting;
        SendToAccountingCheck.IsChecked = payment.SendToAccounting;
        // The note is shown only for payments that span several orders, where the tooltip text
        // explains what the send flag affects.
        if (payment.SpansMultipleOrders)
        {
            SendToAccountingNote.Text = payment.SendToggleTooltip;
            SendToAccountingNote.Visibility = Visibility.Visible;
        }

        ApplyMethodVisibility();
        // The snapshot comes after every field is pre-filled from the payment, so an unchanged
        // edit keeps Save disabled.
        _baseline = CurrentSignature();
        UpdateSaveState();
    }

    /// <summary>
    /// Populates the method and category combos. Card appears only in Add
    /// mode; ensureMethodId keeps the edited payment's method listed.
    /// </summary>
    private async Task LoadOptionsAsync(OrderInformationDto order, bool includeCard,
        int ensureMethodId = 0)
    {
        try
        {
            var allMethods = await _client.GaltaroTenant.Payment.GetPaymentMethodsAsync();
            // A method is kept if it is Cash or Check, if it is Card in Add mode, or if it is the
            // edited payment's method. This lets an edited payment keep a method of another type.
            // The default ensureMethodId of 0 only matches a method whose Id is 0.
            _methods = allMethods.Where(m =>
                    (PaymentTypeEnum)m.PaymentTypeId is PaymentTypeEnum.Cash
                        or PaymentTypeEnum.Check
                    || (includeCard && m.PaymentTypeId == (int)PaymentTypeEnum.CardProcess)
                    || m.Id == ensureMethodId)
                .OrderBy(m => m.SortOrder).ThenBy(m => m.Name)
                .ToList();
            MethodCombo.ItemsSource = _methods;

            var allCategories = await _client.GaltaroTenant.Payment.GetPaymentCategoriesAsync();
            _categories = allCategories.OrderBy(c => c.Value).ToList();
            CategoryCombo.ItemsSource = _categories;
            // Only Add mode auto-selects the first category. Edit mode selects the payment's own
            // category afterwards. If that category is no longer listed, the selection stays empty
            // and Save stays disabled.
            if (_categories.Count > 0 && _editingPaymentId is null)
                CategoryCombo.SelectedIndex = 0;

            // Card accounts load only in Add mode, because card methods are offered only there.
            if (includeCard)
                await CardEntry.LoadAccountsAsync(order.Entity.Id);
        }
        catch (Exception ex)
        {
            // On failure the combos may stay empty, so Save stays disabled. The message stays
            // visible until the next save attempt.
            ShowError("Couldn't load payment options: " + ex.Message);
        }
    }

    private PaymentMethodDto SelectedMethod =>
        MethodCombo.SelectedValue is int id
            ? _methods.FirstOrDefault(m => m.Id == id)
            : null;

    private PaymentTypeEnum? SelectedMethodType =>
        SelectedMethod is { } m ? (PaymentTypeEnum)m.PaymentTypeId : null;

    private void Method_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        ApplyMethodVisibility();
        UpdateSaveState();
    }

    private void Field_Changed(object sender, RoutedEventArgs e) => UpdateSaveState();

    private void Date_Changed(CalendarDatePicker sender,
        CalendarDatePickerDateChangedEventArgs args) => UpdateSaveState();

    private void ApplyMethodVisibility()
    {
        var type = SelectedMethodType;
        // With no method selected, both the check and card panels are collapsed.
        CheckPanel.Visibility = type == PaymentTypeEnum.Check
            ? Visibility.Visible : Visibility.Collapsed;
        CardPanel.Visibility = type == PaymentTypeEnum.CardProcess
            ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Type-specific required fields: check number for Check; a working
    /// payload for Card.
    /// </summary>
    private bool MethodFieldsValid() => SelectedMethodType switch
    {
        PaymentTypeEnum.Check =>
            !string.IsNullOrWhiteSpace(CheckNumberBox.Text),
        PaymentTypeEnum.CardProcess =>
            CardEntry.TryGetPayload(out _, out _),
        _ => true
    };

    /// <summary>
    /// The text is parsed with invariant culture and any number style. For example, "1,234.50"
    /// gives 1234.50. Zero, negatives and unparsable text all fail.
    /// </summary>
    private bool TryGetAmount(out decimal amount) =>
        decimal.TryParse(AmountBox.Text?.Trim(), NumberStyles.Any,
            CultureInfo.InvariantCulture, out amount) && amount > 0;

    /// <summary>
    /// Dirty-tracking per the app convention: Save enabled only when the
    /// fields form a valid add/edit that differs from the defaults.
    /// </summary>
    private void UpdateSaveState()
    {
        // Save needs two things: a valid form, and a signature that differs from the snapshot.
        // Reverting every change disables Save again.
        IsPrimaryButtonEnabled = IsValid() && CurrentSignature() != _baseline;
    }

    private bool IsValid() =>
        SelectedMethod is not null
        && CategoryCombo.SelectedValue is int
        && TryGetAmount(out _)
        && MethodFieldsValid();

    /// <summary>
    /// The signature is a pipe-joined string of the field values. For example, method 3, category
    /// 7, amount "25.00", one date and no check number give "3|7|25.00|2024-01-05||False||True".
    /// Nulls become empty segments. Trimming means whitespace-only edits do not count as changes.
    /// </summary>
    private string CurrentSignature() =>
        string.Join("|",
            MethodCombo.SelectedValue,
            CategoryCombo.SelectedValue,
            AmountBox.Text?.Trim(),
            DatePicker.Date?.ToString("yyyy-MM-dd"),
            CheckNumberBox.Text?.Trim(),
            CardEntry.IsNewCard,
            CardEntry.SelectedAccount?.Id,
            SendToAccountingCheck.IsChecked);

    /// <summary>
    /// Deferred so the user can't dismiss while the call is in flight. On
    /// failure the deferral completes cancelled: dialog stays open, inline
    /// error shown, nothing auto-closed.
    /// </summary>
    private async void OnSave(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        ErrorText.Visibility = Visibility.Collapsed;

        // This returns without a message. The dialog stays open, and Save is normally disabled in
        // this state anyway.
        if (_client is null || _order is null || SelectedMethod is null)
        {
            args.Cancel = true;
            return;
        }

        if (!TryGetAmount(out var amount))
        {
            ShowError("Enter a valid amount.");
            args.Cancel = true;
            return;
        }

        var method = SelectedMethod;
        // IsValid requires an int category before Save is enabled, so the 0 fallback only applies
        // if the selection cleared in between.
        int categoryId = CategoryCombo.SelectedValue is int c ? c : 0;
        // An empty date picker saves as today's local date.
        var date = DatePicker.Date is { } d
            ? DateOnly.FromDateTime(d.DateTime)
            : DateOnly.FromDateTime(DateTime.Today);

        // The deferral is taken before the first await, so the dialog waits for the API calls
        // before deciding whether to close.
        var deferral = args.GetDeferral();
        SetBusy(true);
        try
        {
            if (_editingPaymentId is { } paymentId)
            {
                // Edit mode: in-place update of the existing payment.
                await UpdateSimplePaymentAsync(paymentId, method, amount,
                    categoryId, date);
            }
            else if (SelectedMethodType == PaymentTypeEnum.CardProcess)
            {
                // Cancel records whether the card charge succeeded, and the check below reads it,
                // so a declined or invalid card never reaches the accounting flag call.
                args.Cancel = !await ChargeCardAsync(method, amount, categoryId, date);
            }
            else
            {
                await AddSimplePaymentAsync(method, amount, categoryId, date);
            }

            // This runs only after the payment has saved. Any exception above skips it, and so
            // does a declined charge.
            if (!args.Cancel)
                await ApplySendToAccountingAsync();
        }
        catch (Exception ex)
        {
            ShowError(_approvedCharge is null ? ex.Message
                : "The card was charged, but the order could not be reloaded: " + ex.Message);
            args.Cancel = true;
        }
        finally
        {
            SetBusy(false);
            deferral.Complete();
        }
    }

    /// <summary>
    /// Sends the charge. Approved → re-fetch the order (return true);
    /// otherwise surface the processor's reason and keep the dialog open.
    /// </summary>
    private async Task<bool> ChargeCardAsync(PaymentMethodDto method, decimal amount,
        int categoryId, DateOnly date)
    {
        // A null payload is treated like a failed parse. The control's message is used when it
        // gives one.
        if (!CardEntry.TryGetPayload(out var payload, out var payloadError) || payload is null)
        {
            ShowError(payloadError ?? "Enter card details.");
            return false;
        }

        var result = _approvedCharge ?? await _client.GaltaroTenant.Payment.PostPaymentAsync(
            new PaymentProcessRequestDto
            {
                CompanyId = _order.CompanyId,
                EntityId = _order.Entity.Id,
                PaymentMethodId = method.Id,
                PaymentCategoryId = categoryId,
                PaymentDate = date,
                PointOfOrigin = "OrderEditor",
                PaymentAllocations = new List<PaymentAllocationDto>
                {
                    new() { OrderId = _order.Id, Amount = amount }
                },
                PaymentPayload = payload
            });

        // A blank processor result falls back to a generic decline message.
        if (!result.Approved)
        {
            ShowError(string.IsNullOrWhiteSpace(result.ProcessorResult)
                ? "Declined."
                : result.ProcessorResult);
            return false;
        }

        _approvedCharge = result;
        // The card endpoint returns only the processor result, so the order is fetched again to
        // give the caller current payments and balance.
        UpdatedOrder = await _client.GaltaroTenant.Order.GetOrderAsync(_order.Id);

        // When the API saved the card as a payment account, refresh the
        // entity's general info so its saved cards are current.
        if (result.SavedPaymentAccountId is > 0)
        {
            // An exception in this refresh is swallowed, so the save still returns success.
            try
            {
                var currentEntityService =
                    Services.ServiceLocator.GetService<ICurrentEntityService>();
                if (currentEntityService is not null)
                    await currentEntityService.RefreshGeneralInfoAsync(_order.Entity.Id);
            }
            catch
            {
                // Best-effort refresh: the card was charged/saved regardless.
            }
        }

        return true;
    }

    /// <summary>
    /// Pushes the checkbox's send state to the API, after the payment/payments
    /// have been created/updated. This order's payments are the difference
    /// between its before and after lists (a payment can only ever be newly
    /// added to one order at a time — edits travel in place). Skipped on
    /// no-op edits and on API failure (a warning, not a save blocker: the
    /// payment itself already saved).
    /// </summary>
    private async Task ApplySendToAccountingAsync()
    {
        if (_client is null || _order is null || UpdatedOrder is null)
            return;

        bool desired = SendToAccountingCheck.IsChecked ?? false;

        List<int> targetIds;
        if (_editingPaymentId is { } editingId)
        {
            // An edit that leaves the checkbox at its original value makes no API call, even if
            // other fields changed.
            if (desired == _editingSendToAccounting)
                return;

            targetIds = new List<int> { editingId };
        }
        else
        {
            // In Add mode the new payment is not known by id. It is found as the ids in the
            // refreshed order that were missing before the save. With an empty before-list, every
            // payment on the refreshed order is a target.
            var before = (_order.Payments ?? [])
                .Select(p => p.PaymentId)
                .ToHashSet();

            targetIds = (UpdatedOrder.Payments ?? [])
                .Select(p => p.PaymentId)
                .Where(id => !before.Contains(id))
                .Distinct()
                .ToList();
        }

        // This covers an order whose refreshed payment list shows no new id. It returns without
        // calling the API.
        if (targetIds.Count == 0)
            return;

        try
        {
            await _client.GaltaroTenant.QuickBooksOnline.SetPaymentSendFlagAsync(
                new QboSetPaymentSendFlagRequestDto(_order.CompanyId, targetIds, desired));

            // Mirror the QBO call on the payment objects themselves so the
            // caller sees the new flag, with PersistedSendToAccounting as the
            // committed baseline matching the API state.
            foreach (var payment in UpdatedOrder.Payments ?? [])
            {
                // The flag is written to both properties, so the refreshed order reads as already
                // committed with the new value.
                if (targetIds.Contains(payment.PaymentId))
                {
                    payment.SendToAccounting = desired;
                    payment.PersistedSendToAccounting = desired;
                }
            }
        }
        catch
        {
            // The payment already saved; the flip just didn't stick this
            // time.
        }
    }

    /// <summary>
    /// Creator-side payment (Cash / Check) via the order endpoint.
    /// </summary>
    private async Task AddSimplePaymentAsync(PaymentMethodDto method, decimal amount,
        int categoryId, DateOnly date)
    {
        UpdatedOrder = await _client.GaltaroTenant.Order.AddOrderPaymentAsync(
            _order.Id, new AddOrderPaymentRequestDto
            {
                Amount = amount,
                PaymentMethodId = method.Id,
                PaymentCategoryId = categoryId,
                PaymentDate = date,
                CheckNumber = SelectedMethodType == PaymentTypeEnum.Check
                              && !string.IsNullOrWhiteSpace(CheckNumberBox.Text)
                    ? CheckNumberBox.Text.Trim()
                    : null
            });
    }

    /// <summary>
    /// In-place simple-payment edit — the API validates (no split parents,
    /// no card methods).
    /// </summary>
    private async Task UpdateSimplePaymentAsync(int paymentId,
        PaymentMethodDto method, decimal amount, int categoryId, DateOnly date)
    {
        UpdatedOrder = await _client.GaltaroTenant.Order.UpdateOrderPaymentAsync(
            _order.Id, paymentId, new AddOrderPaymentRequestDto
            {
                Amount = amount,
                PaymentMethodId = method.Id,
                PaymentCategoryId = categoryId,
                PaymentDate = date,
                CheckNumber = SelectedMethodType == PaymentTypeEnum.Check
                              && !string.IsNullOrWhiteSpace(CheckNumberBox.Text)
                    ? CheckNumberBox.Text.Trim()
                    : null
            });
    }

    /// <summary>
    /// Locks the dialog buttons during the API call.
    /// </summary>
    private void SetBusy(bool busy)
    {
        Busy.IsActive = busy;
        Busy.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        // This re-enables Save unconditionally when busy ends. Field changes then recompute it
        // through UpdateSaveState.
        IsPrimaryButtonEnabled = !busy;
        IsSecondaryButtonEnabled = !busy;
    }

    private void ShowError(string message)
    {
        ErrorText.Text = message;
        ErrorText.Visibility = Visibility.Visible;
    }
}
