/*
 * Drives the recurring process screen from code-behind. The Load button asks the API for a preview
 * for the chosen company and date and fills both panes, then keeps that company and date in
 * fields. Each pane's RunRequested sends a run or charge request built from those kept values and
 * the ids or items the pane passes, then applies the per-line results to that pane. Every call
 * sets its pane busy, reports a failure in ErrorBar, and re-enables the pane's action when it
 * ends, failed or not.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.RecurringProcess;

/// <summary>
/// The recurring process screen ("recurringProcess" under Processing): loads the company's
/// recurring orders due on the process date and its queued payments, and runs the ones the user
/// keeps checked in <see cref="ProcessRecurringPaneControl"/> and <see cref="ProcessPaymentsPaneControl"/>.
/// </summary>
public sealed partial class RecurringProcessControl : UserControl
{
    /// <summary>
    /// Resolved with GetRequiredService, so the constructor throws if no client is registered.
    /// </summary>
    private readonly IGaltaroClient _client;
    /// <summary>
    /// Optional; without a cache the company list stays empty and Load does nothing.
    /// </summary>
    private readonly ICacheService? _cache;
    /// <summary>
    /// Company and date of the last load. Runs use these, not the current picker values, until Load
    /// is pressed again.
    /// </summary>
    private int _companyId;
    private DateOnly _processDate;

    public RecurringProcessControl()
    {
        InitializeComponent();

        // Prefers the navigation region's services and falls back to the global provider when the
        // control has no region.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        _cache = services.GetService<ICacheService>();

        // Date is today at midnight, with the time dropped.
        ProcessDatePicker.Date = DateTimeOffset.Now.Date;
        RecurringPane.RunRequested += OnRecurringRunRequested;
        PaymentsPane.RunRequested += OnPaymentsRunRequested;
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribes first, so the company list is loaded only on the first Loaded even if the
        // control is loaded again.
        Loaded -= OnLoaded;
        try
        {
            var companies = _cache is null ? null : await _cache.Companies;
            CompanyCombo.ItemsSource = companies;
            if (companies is { Count: > 0 })
            {
                // Selects the first company so Load can run at once.
                CompanyCombo.SelectedIndex = 0;
            }
        }
        catch (Exception ex)
        {
            ShowError("Couldn't load the companies", ex);
        }
    }

    private async void LoadButton_Click(object sender, RoutedEventArgs e)
    {
        // SelectedValue must be an int company id; with no company or no date chosen, nothing
        // happens.
        if (CompanyCombo.SelectedValue is not int companyId || ProcessDatePicker.Date is not { } date)
        {
            return;
        }

        _companyId = companyId;
        _processDate = DateOnly.FromDateTime(date.Date);
        ErrorBar.IsOpen = false;
        RecurringPane.SetBusy(true);
        PaymentsPane.SetBusy(true);
        try
        {
            // Sends the kept company and date, the same values later runs reuse.
            var preview = await _client.GaltaroTenant.Recurring.GetProcessPreviewAsync(_companyId, _processDate);
            RecurringPane.SetRows(preview.Pending, "No recurring orders are due.", _processDate);
            PaymentsPane.SetRows(preview.PaymentQueue, "No payments are queued.");
        }
        catch (Exception ex)
        {
            ShowError("Couldn't load what is due", ex);
        }
        finally
        {
            RecurringPane.SetBusy(false);
            PaymentsPane.SetBusy(false);
            // Leaving busy never turns the run buttons on (the panes' contract): a loaded company enables them.
            RecurringPane.EnableAction(true);
            PaymentsPane.EnableAction(true);
        }
    }

    private async void OnRecurringRunRequested(object? sender, IReadOnlyList<int> recurringIds)
    {
        RecurringPane.SetBusy(true);
        try
        {
            // The order date sent is the same as the process date.
            var result = await _client.GaltaroTenant.Recurring.RunProcessAsync(new RecurringProcessRequestDto
            {
                CompanyId = _companyId,
                ProcessDate = _processDate,
                OrderDate = _processDate,
                RecurringIds = recurringIds.ToList(),
                PostOrders = RecurringPane.PostOrders,
            });
            RecurringPane.ApplyRunResults(result.Lines);
            // For example, 5 result lines of which 3 succeeded read "3 of 5 processed."
            RecurringPane.ShowResult($"{result.Lines.Count(l => l.Success)} of {result.Lines.Count} processed.");
        }
        catch (Exception ex)
        {
            ShowError("The recurring process failed", ex);
        }
        finally
        {
            RecurringPane.SetBusy(false);
            RecurringPane.EnableAction(true);
        }
    }

    private async void OnPaymentsRunRequested(object? sender, IReadOnlyList<RecurringPaymentChargeItemDto> items)
    {
        PaymentsPane.SetBusy(true);
        try
        {
            var result = await _client.GaltaroTenant.Recurring.ChargePaymentQueueAsync(new RecurringPaymentChargeRequestDto
            {
                CompanyId = _companyId,
                Items = items.ToList(),
            });
            PaymentsPane.ApplyRunResults(result.Lines);
            // Counts every result line, charged or failed.
            PaymentsPane.ShowResult($"{result.Lines.Count} payment(s) charged or attempted.");
        }
        catch (Exception ex)
        {
            ShowError("Charging the queued payments failed", ex);
        }
        finally
        {
            PaymentsPane.SetBusy(false);
            PaymentsPane.EnableAction(true);
        }
    }

    private void ShowError(string what, Exception ex)
    {
        // Shows the step's phrase, a colon and the exception's message.
        ErrorBar.Message = $"{what}: {ex.Message}";
        ErrorBar.IsOpen = true;
    }
}
