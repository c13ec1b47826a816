/*
 * Drives a payments screen with two panels, customer search and payment entry, switched by
 * SetShellMode, which clears all per-customer state whenever search mode is shown. On load it
 * fills the payment method list from the API, falling back to a built-in list on any error, then
 * opens in search mode. Entering a customer number looks the customer up, loads that customer's
 * invoices, keeps the unpaid ones with a positive outstanding balance as rows in _invoices, and
 * moves to payment entry. Allocation lines in _selectedLines are built oldest-first by
 * ApplyAutoAllocationAsync and read when each row's amount text is built, so allocation must run
 * before the rows are built.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Automation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Configuration;
using Windows.UI;
using Galtaro.Api.Client;
using Galtaro.Data.Dto.Billing;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.System;

namespace Galtaro.Shell.Presentation.Payments;

public sealed partial class PaymentsControl : UserControl
{
    private static readonly Brush SelectedSummaryBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0x12, 0x5E, 0xA2));
    private static readonly Brush DefaultSummaryBrush = new SolidColorBrush(Color.FromArgb(0xFF, 0xE1, 0xE8, 0xF0));
    /// <summary>
    /// Currency figures shown to the user use this fixed culture rather than the current one, so
    /// separators stay the same on any machine.
    /// </summary>
    private static readonly CultureInfo CurrencyCulture = new("en-KE");
    /// <summary>
    /// Deserialization options: property names match regardless of case, and enum values are read
    /// and written as their names.
    /// </summary>
    private static readonly JsonSerializerOptions Json = new()
    {
        PropertyNameCaseInsensitive = true,
        Converters = { new JsonStringEnumConverter() }
    };

    private readonly CalviNexClient _api;
    private readonly ILogger _log;

    /// <summary>
    /// Rows for the open invoices of the current customer; this collection is the item source of
    /// InvoiceSelectControl, so adds and clears show in the list directly.
    /// </summary>
    private readonly ObservableCollection<PayableInvoiceRow> _invoices = new();
    /// <summary>
    /// Allocation lines produced by ApplyAutoAllocationAsync; emptied on each allocation run and
    /// whenever search mode is shown.
    /// </summary>
    private readonly ObservableCollection<MultiInvoiceAllocationDto> _selectedLines = new();

    public PaymentsControl()
    {
        InitializeComponent();

        // Both services come from the application's service provider; GetRequiredService throws if
        // either is not registered, so construction fails instead of leaving them null.
        _api = App.Services.GetRequiredService<CalviNexClient>();
        _log = App.Services.GetRequiredService<ILoggerFactory>().CreateLogger("GaltaroShell.PaymentsControl");

        Loaded += OnLoaded;
    }

    /// <summary>
    /// Runs each time Loaded fires. Payment methods load first because allocation lines read the
    /// selected method's key; switching to search mode last resets any state left from an earlier
    /// customer.
    /// </summary>
    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await LoadPaymentMethodsAsync();
        _postingMode = PaymentPostingMode.Multi;
        SetShellMode(PaymentShellMode.CustomerSearch);
    }

    #region Shell mode

    /// <summary>
    /// Only one of the two panels is visible at a time. Payment entry mode keeps the loaded
    /// customer and invoices; only search mode clears them.
    /// </summary>
    private void SetShellMode(PaymentShellMode mode)
    {
        _shellMode = mode;

        CustomerSearchPanel.Visibility = mode == PaymentShellMode.CustomerSearch
            ? Visibility.Visible : Visibility.Collapsed;
        PaymentEntryPanel.Visibility = mode == PaymentShellMode.PaymentEntry
            ? Visibility.Visible : Visibility.Collapsed;

        if (mode != PaymentShellMode.CustomerSearch)
            return;

        // Reset drill-down state when returning to customer search
        _multiCustomer = null;
        _multiCustomerId = 0;
        _singleCustomerId = 0;
        _customerRecord = null;
        _singleInvoiceOutstanding = 0m;
        _singleManuallyEdited = false;
        _previousMultiInvoiceId = 0;
        _previousMultiAmountText = "";
        _selectedLines.Clear();
        _invoices.Clear();

        CustomerNumberBox.Text = "";
        CustomerNameAddressBlock.Text = "Type a customer number and press Enter.";
        FooterStatusBlock.Text = "";
        ReadyForPostingBlock.Text = "";
        BankChargeLinkBlock.Visibility = Visibility.Collapsed;
        ErrorLogLinkBlock.Visibility = Visibility.Collapsed;
    }

    #endregion

    private async Task LoadPaymentMethodsAsync()
    {
        try
        {
            var items = await _api.GetPaymentMethodsAsync();
            // Only active methods are offered, sorted by title; Raw keeps the source record.
            PaymentMethodComboBox.ItemsSource = items
                .Where(x => x.IsActive)
                .Select(x => new CatKeyMapItem
                {
                    Key = x.Key,
                    Title = x.Method,
                    Raw = x
                })
                .OrderBy(x => x.Title)
                .ToArray();
        }
        catch
        {
            // Any failure, including a network error, falls back to this fixed list in the order
            // written; Raw is null for these entries, unlike API-supplied ones.
            PaymentMethodComboBox.ItemsSource = new[]
            {
                new CatKeyMapItem { Key = "cash", Title = "Cash", Raw = null },
                new CatKeyMapItem { Key = "stk", Title = "Lipa", Raw = null },
                new CatKeyMapItem { Key = "mpesa", Title = "M-PESA", Raw = null },
                new CatKeyMapItem { Key = "equity_account", Title = "Cheque/Equity A/C", Raw = null },
                new CatKeyMapItem { Key = "eft", Title = "EFT", Raw = null },
                new CatKeyMapItem { Key = "bank_transfer", Title = "Bank Transfer", Raw = null },
                new CatKeyMapItem { Key = "bank_card", Title = "Bank Card", Raw = null }
            };
        }

        // Selects the first entry, which with API data is the alphabetically first active method.
        PaymentMethodComboBox.SelectedIndex = 0;
    }

    #region Customer search (Tab 1)

    private async void CustomerNumber_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != Windows.System.VirtualKey.Enter) return;
        // Marking the key handled stops Enter from being processed further up the element tree.
        e.Handled = true;
        await LookupCustomerAsync();
    }

    private async void LookupCustomerNumber_Click(object sender, RoutedEventArgs e)
    {
        await LookupCustomerAsync();
    }

    private async Task LookupCustomerAsync()
    {
        // A null or whitespace-only entry becomes empty and stops the lookup with a prompt.
        var number = CustomerNumberBox.Text?.Trim() ?? "";
        if (number.Length == 0)
        {
            CustomerNameAddressBlock.Text = "Type a customer number first.";
            return;
        }

        try
        {
            // A null result means no customer has that number. Name and address are shown before
            // invoices load, and OpenCustomerAsync catches its own errors, so they stay visible if
            // the invoice load fails.
            var dto = await _api.GetCustomerByNumberAsync(number);
            if (dto is null)
            {
                CustomerNameAddressBlock.Text = "Customer not found.";
                return;
            }

            CustomerNameAddressBlock.Text = BuildNameAddress(dto);
            await OpenCustomerAsync(dto.Id, dto);
        }
        catch (HttpRequestException hex)
        {
            // StatusCode is empty when the request failed without a response, such as a connection
            // error.
            CustomerNameAddressBlock.Text = $"Lookup failed: {hex.StatusCode} {hex.Message}";
        }
        catch (Exception ex)
        {
            CustomerNameAddressBlock.Text = $"Lookup failed: {ex.Message}";
        }
    }

    private async Task OpenCustomerAsync(int customerId, CustomerRecordDto dto)
    {
        // The customer is stored before invoices load; if the load fails these stay set while the
        // screen remains in search mode.
        _multiCustomer = dto;
        _multiCustomerId = customerId;
        _singleManuallyEdited = false;

        FooterStatusBlock.Text = "Loading invoices…";

        try
        {
            var openInvoices = await _api.GetCustomerInvoicesAsync(customerId);

            // With a seed of zero this only clears _selectedLines, so the lookup below finds no
            // allocation and every row's amount text is empty.
            await ApplyAutoAllocationAsync(customerId, 0);

            _invoices.Clear();
            // Drops invoices whose status is paid, ignoring case, or whose outstanding is zero or
            // negative; a null invoice list counts as empty.
            var unpaid = (openInvoices ?? [])
                .Where(x => !string.Equals(x.PaymentStatus, "paid", StringComparison.OrdinalIgnoreCase) && x.Outstanding > 0)
                .Select(inv =>
                {
                    // An allocation matches a row by invoice id or by invoice number ignoring
                    // case; a positive allocation is written with two decimals in invariant
                    // culture, so 1500 becomes "1500.00".
                    var allocatedLine = (_selectedLines ?? [])
                        .FirstOrDefault(l => l.CustomerInvoiceId == inv.Id
                                          || string.Equals(l.InvoiceNumber, inv.InvoiceNumber, StringComparison.OrdinalIgnoreCase));

                    return new PayableInvoiceRow
                    {
                        InvoiceId = inv.Id,
                        InvoiceKind = "fixed",
                        Description = inv.IsMonthly
                            ? inv.ToBillingMonthLabel()
                            : $"{inv.FromBillingMonth.ToBillingMonthLabel()} to {inv.ToBillingMonth.ToBillingMonthLabel()}",
                        InvoiceDate = inv.CreatedAt?.ToString("yyyy-MM-dd") ?? "",
                        ExpiryDate  = inv.ExpiresAt?.ToString("yyyy-MM-dd"),
                        Amount      = inv.TotalAmount,
                        PaidAmount  = inv.AmountPaid,
                        Outstanding = inv.Outstanding,
                        AmountText  = allocatedLine is { AllocatedAmount: > 0 }
                                        ? allocatedLine.AllocatedAmount.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)
                                        : "",
                        CustomerInvoice = (CustomerInvoiceList)inv
                    };
                })
                .ToList();

            foreach (var row in unpaid)
                _invoices.Add(row);

            InvoiceSelectControl.ItemsSource = _invoices;
            RebuildSelectedLines();

            // The header total sums full invoice amounts, not outstanding balances: two invoices
            // of 1,000 with 400 already paid on one show 2,000.00.
            var total = _invoices.Sum(x => x.Amount);
            CustomerNameAddressBlock.Text = $"{BuildNameAddress(dto)} — {_invoices.Count} open · {total.ToString("N2", CurrencyCulture)}";
            FooterStatusBlock.Text = $"{_invoices.Count} open invoices.";
            // Reached only after a successful load; on failure the screen stays in search mode
            // with the error in the footer.
            SwitchToMultiInvoiceMode();
        }
        catch (Exception ex)
        {
            FooterStatusBlock.Text = $"Failed to load invoices: {ex.Message}";
        }
    }

    #endregion

    #region Multi-invoice mode (Tab 2)

    private void SwitchToMultiInvoiceMode() => SetShellMode(PaymentShellMode.PaymentEntry);

    // Auto-allocate.
    // Oldest-first. Skip overpaid invoices (Outstanding <= 0).
    private async Task ApplyAutoAllocationAsync(int customerId, decimal seedAmount)
    {
        if (seedAmount <= 0) // no seed — select nothing
        {
            ClearAllAllocations();
            return;
        }

        // A typed amount in the entry field takes precedence over the seed. The server call runs
        // before invoices are refetched, so the allocation below works from the invoice list as
        // returned after that call.
        decimal target   = AmountFieldIsEntered() ? AmountDecimal() : seedAmount;
        decimal runTotal = 0m;

        await _api.ApplyCustomerPaymentToOpenInvoicesAsync(customerId, target);
        var openInvoices = await _api.GetCustomerInvoicesAsync(customerId);
        ClearAllAllocations();

        // Invoices are ordered by the later of their two billing months. An invoice is taken only
        // if its whole outstanding still fits, so one too large is skipped while smaller later
        // ones can still be taken: with target 1,000 and outstandings 400, 700, 300 in that order,
        // 400 and 300 are taken and the run total ends at 700.
        foreach (var inv in openInvoices.OrderBy(x => Math.Max(x.FromBillingMonth, x.ToBillingMonth)))
        {
            if (inv.Outstanding <= 0) continue; // overpaid

            bool fromSeed = false;
            if (runTotal + inv.Outstanding <= target) fromSeed = true;

            if (!fromSeed) continue;

            // Outstanding already excludes the paid amount; a zero or negative allocation skips
            // the invoice.
            var workingOutstanding = inv.Outstanding;
            // Since only invoices that fit in full reach here, alloc equals the invoice's
            // outstanding and OutstandingAfterAmount comes out zero.
            var alloc = Math.Min(target - runTotal, workingOutstanding);
            if (alloc <= 0) continue;

            // Every line takes the payment source key from the currently selected method, or
            // "cash" when none is selected.
            _selectedLines.Add(new MultiInvoiceAllocationDto
            {
                InvoiceType         = 0,
                CustomerInvoiceId   = inv.Id,
                ReceiptReference    = inv.InvoiceNumber,
                InvoiceDescription  = inv.ToBillingMonth == inv.FromBillingMonth
                                        ? inv.ToBillingMonth.ToBillingMonthLabel()
                                        : $"{inv.FromBillingMonth.ToBillingMonthLabel()} to {inv.ToBillingMonth.ToBillingMonthLabel()}",
                OutstandingBeforeAmount = inv.Outstanding,
                AllocatedAmount         = alloc,
                OriginalOutstandingAmount = inv.Outstanding,
                OutstandingAfterAmount  = inv.Outstanding - alloc,
                CatPaymentSource        = new CatKeyMapDto
                {
                    Key = PaymentMethodComboBox.SelectedItem is not null
                          ? ((CatKeyMapItem)PaymentMethodComboBox.SelectedItem).Key : "cash"
                }
            });

            runTotal += alloc;
            // Stops once the target is reached; otherwise the loop runs through all invoices.
            if (runTotal >= target) break;
        }
    }

    private void ClearAllAllocations()
    {
        _selectedLines.Clear();
    }

    #endregion

    // ── Formatting ────────────────────────────────────────────────────────────

    private string BuildNameAddress(CustomerRecordDto dto)
    {
        var name  = dto.CustomerName?.Trim() ?? "";
        // Trimming commas and spaces removes the separator when one half is missing: AddressLine1
        // "Box 12" with no AddressLine2 gives "Box 12". Parts left empty are dropped before
        // joining.
        var addr  = $"{dto.AddressLine1 ?? ""}, {dto.AddressLine2 ?? ""}".Trim(',', ' ');
        var city  = $"{dto.AddressCity ?? ""}, {dto.AddressCountry ?? ""}".Trim(',', ' ');
        return string.Join(" · ", new[] { name, addr, city }.Where(x => !string.IsNullOrWhiteSpace(x)));
    }

    private async Task<CustomerRecordDto?> LoadCustomerAsync(int customerId)
    {
        // Returns the session's company record only when its Id equals the given customer id; any
        // other id gives null without calling the API.
        if (ViewModel.Session.CompanyRecord is { Id: var cid } cr && cid == customerId)
            return cr;

        return null;
    }

    /// <summary>
    /// Longer strings keep max - 3 characters plus three dots, so the result is exactly max long:
    /// Truncate("Customer", 6) gives "Cus..."; max must be at least 3 for strings longer than max.
    /// </summary>
    private static string Truncate(string s, int max)
        => s.Length <= max ? s : s[..(max - 3)] + "...";

    /// <summary>
    /// Uses the same fixed culture as the on-screen totals: two decimals with group separators.
    /// </summary>
    public static string FormatCurrency(decimal v)
        => v.ToString("N2", CurrencyCulture);

    /// <summary>
    /// Allocated is derived as received minus balance: received 1,000 with balance 250 shows
    /// allocated 750.00.
    /// </summary>
    private static string BuildReadyForPostingText(decimal amount, decimal balance)
        => $"Ready for posting — Received: {amount.ToString("N2", CurrencyCulture)}  |  Allocated: {(amount - balance).ToString("N2", CurrencyCulture)}  |  Balance: {balance.ToString("N2", CurrencyCulture)}";
}
