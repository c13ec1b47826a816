/*
 * A panel that refunds a recorded payment. LoadAsync fetches the payment's refundable state and
 * builds one grid row per order, each with an amount box. Every edit re-runs Recalculate, which
 * checks each typed amount against its order's balance and the payment's remaining balance, then
 * updates the total, the error line and whether Submit is enabled. Submit turns the boxes into
 * per-order allocations and reports the outcome through the Refunded event. Nothing works until
 * LoadAsync has set _state; a payment that doesn't count as settled only offers a void, which is
 * passed to the caller through VoidRequested.
 */
using System.Globalization;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Refunds a recorded payment after a sale. The panel loads the payment's
/// per-order breakdown and takes a refund amount for each order; a payment
/// that hasn't settled yet can only be voided whole.
/// </summary>
public sealed partial class OrderPaymentRefundPanel : UserControl
{
    private IGaltaroClient? _client;
    private PaymentRefundableDto? _state;
    /// <summary>
    /// Kept from LoadAsync so that SetBusy's row enabling and the refund request use the same
    /// settled flag.
    /// </summary>
    private bool _processorReportedSettled;
    /// <summary>
    /// Last load or refund failure. Recalculate shows it only while there is no input problem, and
    /// any edit to a box clears it.
    /// </summary>
    private string? _serverError;
    /// <summary>
    /// One entry per order, in the order the server listed them. Recalculate, Allocations and
    /// SetBusy all walk this list.
    /// </summary>
    private readonly List<(PaymentRefundableOrderDto Order, TextBox Box)> _rows = [];

    public OrderPaymentRefundPanel()
    {
        InitializeComponent();
    }

    /// <summary>True while a load or submit call is in flight.</summary>
    public bool IsBusy { get; private set; }

    /// <summary>Raised after the refund succeeds.</summary>
    public event EventHandler<VoidRefundResultDto>? Refunded;

    /// <summary>Raised when the operator backs out.</summary>
    public event EventHandler? Cancelled;

    /// <summary>Raised when the operator asks to void the whole payment.</summary>
    public event EventHandler? VoidRequested;

    /// <summary>
    /// Loads the payment for refunding. On a settled payment the row for
    /// <paramref name="openingOrderId"/> is pre-filled with its refundable
    /// amount; <paramref name="processorReportedSettled"/> treats the
    /// payment as settled even when the server doesn't.
    /// </summary>
    public async Task LoadAsync(IGaltaroClient client, int paymentId, int openingOrderId, bool processorReportedSettled)
    {
        _client = client;
        _processorReportedSettled = processorReportedSettled;
        SetBusy(true);
        // If loading fails, the catch returns before any rows exist, but the finally still runs
        // SetBusy(false) first.
        try { _state = await client.GaltaroTenant.Payment.GetRefundableAsync(paymentId); }
        catch (Exception ex) { ShowError("Couldn't load the payment: " + ex.Message); return; }
        finally { SetBusy(false); }

        if (!string.IsNullOrWhiteSpace(_state.CardNumberMasked))
            TitleText.Text = "Refund card ending " + _state.CardNumberMasked.TrimStart('*');

        // Returns before any rows are added, so the total stays 0 and Submit stays disabled.
        if (_state.IsClosed || _state.RemainingAmount <= 0m)
        {
            ShowError("Nothing is left to refund on this payment.");
            return;
        }

        // Either source can mark the payment settled, and the same rule decides which rows are
        // editable in SetBusy.
        var settled = _state.IsSettled || _processorReportedSettled;
        UnsettledInfo.IsOpen = !settled;
        VoidButton.Visibility = settled ? Visibility.Collapsed : Visibility.Visible;

        foreach (var order in _state.Orders)
        {
            // Unsettled, every row shows its full refundable amount read-only;
            // settled, only the opening order is pre-filled.
            var initial = !settled || order.OrderId == openingOrderId ? order.Refundable : 0m;
            AddRow(order, initial, editable: settled && order.Refundable > 0m);
        }

        RowsGrid.Visibility = Visibility.Visible;
        TotalGrid.Visibility = Visibility.Visible;
        RemainingText.Text = Money(_state.RemainingAmount) + " of "
                             + Money(_state.OriginalAmount) + " left to refund";
        Recalculate();

        // The settled side focuses the opening order's box so typing
        // replaces its pre-filled amount.
        if (!settled)
            SubmitButton.Visibility = Visibility.Collapsed; // unsettled — only a void is possible
        else
            _rows.FirstOrDefault(r => r.Order.OrderId == openingOrderId).Box?.Focus(FocusState.Programmatic);
    }

    private void AddRow(PaymentRefundableOrderDto order, decimal initial, bool editable)
    {
        // The new row's index is the row count before adding, so each order goes on a fresh row
        // below the existing ones.
        var row = RowsGrid.RowDefinitions.Count;
        RowsGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var dateCell = new TextBlock
        {
            Text = order.OrderDate == default
                ? $"#{order.OrderId}"
                : $"#{order.OrderId}  ·  {order.OrderDate:d}",
            Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"],
            VerticalAlignment = VerticalAlignment.Center,
        };
        AddCell(dateCell, row, 0);
        AddCell(MoneyCell(order.Applied), row, 1);
        AddCell(MoneyCell(order.Refunded), row, 2);

        var box = new TextBox
        {
            Text = initial.ToString("0.00", CultureInfo.InvariantCulture),
            InputScope = new InputScope
            {
                Names = { new InputScopeName(InputScopeNameValue.CurrencyAmount) },
            },
            TextAlignment = TextAlignment.Right,
            IsEnabled = editable,
            Tag = order.OrderId,
        };
        ToolTipService.SetToolTip(box, "Up to " + Money(order.Refundable));
        // Editing drops any stale server message before re-validating.
        box.TextChanged += (_, _) => { _serverError = null; Recalculate(); };
        // Selecting all on focus lets typing replace the pre-filled amount.
        box.GotFocus += (_, _) => box.SelectAll();
        AddCell(box, row, 3);

        _rows.Add((order, box));
    }

    private void AddCell(FrameworkElement element, int row, int column)
    {
        Grid.SetRow(element, row);
        Grid.SetColumn(element, column);
        RowsGrid.Children.Add(element);
    }

    private static TextBlock MoneyCell(decimal amount) => new()
    {
        Text = Money(amount),
        HorizontalAlignment = HorizontalAlignment.Right,
        VerticalAlignment = VerticalAlignment.Center,
        Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"],
    };

    private static string Money(decimal amount) =>
        amount.ToString("C2", CultureInfo.CurrentCulture);

    /// <summary>
    /// Only the first problem found is kept. Blank boxes are left out, and unparseable boxes add
    /// nothing to the total. Amounts are rounded to cents before checking, so "40.005" becomes
    /// 40.01 and is rejected against a refundable of 40.00.
    /// </summary>
    private void Recalculate()
    {
        if (_state is null) return; // called before LoadAsync populated the grid
        var problem = null as string;
        var total = 0m;
        foreach (var (order, box) in _rows)
        {
            var text = box.Text?.Trim();
            if (string.IsNullOrEmpty(text)) continue; // blank — that order is left out
            if (!TryParseAmount(text, out var amount))
            {
                problem ??= $"Order #{order.OrderId}: enter an amount.";
                continue;
            }
            amount = decimal.Round(amount, 2, MidpointRounding.AwayFromZero);
            if (amount < 0m)
                problem ??= $"Order #{order.OrderId}: the amount can't be negative.";
            else if (amount > order.Refundable)
                problem ??= $"Order #{order.OrderId} has only {Money(order.Refundable)} left to refund.";
            total += amount;
        }

        // The payment-wide limit is checked only when every row passed. Example: 30 + 30 with 50
        // remaining passes each row's check but fails here.
        if (problem is null && total > _state.RemainingAmount)
            problem = $"Only {Money(_state.RemainingAmount)} is left to refund on this payment.";

        TotalText.Text = "Refund " + Money(total);
        SubmitButton.Content = total > 0m ? "Refund " + Money(total) : "Refund";

        var shown = problem ?? _serverError;
        ErrorText.Text = shown ?? string.Empty;
        ErrorText.Visibility = shown is null ? Visibility.Collapsed : Visibility.Visible;

        // Submit needs no pending work, no input problem and a positive total. A server error
        // alone doesn't block a retry.
        SubmitButton.IsEnabled = !IsBusy && problem is null && total > 0m;
    }

    /// <summary>
    /// The invariant attempt accepts "12.50" or "5-" but not thousands separators. If it fails, the
    /// current culture's currency rules are tried, which can accept forms such as a comma decimal
    /// separator or grouping separators.
    /// </summary>
    private static bool TryParseAmount(string? text, out decimal amount) =>
        decimal.TryParse(text?.Trim(),
            NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite |
            NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign |
            NumberStyles.AllowDecimalPoint |
            NumberStyles.AllowCurrencySymbol,
            CultureInfo.InvariantCulture, out amount)
        || decimal.TryParse(text?.Trim(), NumberStyles.Currency, CultureInfo.CurrentCulture, out amount);

    /// <summary>
    /// Re-parses the box text rather than reusing Recalculate's results, skipping blank,
    /// unparseable, zero and negative amounts. It rounds the same way, so the submitted amounts
    /// match the validated total.
    /// </summary>
    private List<PaymentRefundAllocationDto> Allocations()
    {
        var allocations = new List<PaymentRefundAllocationDto>();
        foreach (var (order, box) in _rows)
        {
            if (!TryParseAmount(box.Text, out var amount) || amount <= 0m) continue;
            allocations.Add(new PaymentRefundAllocationDto
            {
                OrderId = order.OrderId,
                Amount = decimal.Round(amount, 2, MidpointRounding.AwayFromZero),
            });
        }
        return allocations;
    }

    private async void SubmitButton_Click(object sender, RoutedEventArgs e)
    {
        // Guards against submitting before a load has finished or while another call is still
        // running.
        if (_client is null || _state is null || IsBusy) return;
        var request = new PaymentRefundRequestDto
        {
            Allocations = Allocations(),
            ProcessorReportedSettled = _processorReportedSettled,
        };
        SetBusy(true);
        try
        {
            var result = await _client.GaltaroTenant.Payment.RefundPaymentAsync(_state.PaymentId, request);
            // A declined refund is stored through ShowError. The finally then runs Recalculate,
            // which keeps showing that message while the inputs stay valid.
            if (!result.Success)
            {
                ShowError(result.Message ?? "The refund was declined.");
                return;
            }
            // Refunded handlers see IsBusy as false; the finally still runs SetBusy(false)
            // afterwards.
            IsBusy = false; // let the caller's success handling proceed
            Refunded?.Invoke(this, result);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    private void CancelButton_Click(object sender, RoutedEventArgs e)
    {
        Cancelled?.Invoke(this, EventArgs.Empty);
    }

    private void VoidButton_Click(object sender, RoutedEventArgs e)
    {
        VoidRequested?.Invoke(this, EventArgs.Empty);
    }

    private void SetBusy(bool busy)
    {
        IsBusy = busy;
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        CancelButton.IsEnabled = !busy;
        // Each row stays editable only when it has refundable balance and
        // the payment counts as settled.
        foreach (var (order, box) in _rows)
            box.IsEnabled = !busy && order.Refundable > 0m &&
                            ((_state?.IsSettled ?? false) || _processorReportedSettled);
        // When the panel becomes idle, Recalculate decides whether Submit is enabled, so the
        // validation rules apply again after every call.
        if (busy) SubmitButton.IsEnabled = false;
        else Recalculate();
    }

    private void ShowError(string message)
    {
        // Stored as well as shown, so the next Recalculate doesn't wipe it unless an input problem
        // takes its place.
        _serverError = message;
        ErrorText.Text = message;
        ErrorText.Visibility = Visibility.Visible;
    }
}
