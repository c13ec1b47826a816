/*
 * Shows one month of AI spend for a tenant admin: a summary line, per-key cost, per-tenant and
 * per-feature rows, and a form that grants AI credits to a tenant. The month is held in _month,
 * Prev and Next shift it, and LoadAsync fetches that period's overview and rebinds every list.
 * Every server call goes through RunAsync, which closes ErrorBar first and reopens it on failure.
 * The reset and grant handlers then read ErrorBar.IsOpen to decide whether to reload.
 */
#nullable enable

using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Ai;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Administration;

public sealed partial class AiSpendControl : UserControl
{
    /// <summary>
    /// A fixed culture keeps month names, thousands separators and the "C2" dollar format the same
    /// whatever the user's locale.
    /// </summary>
    internal static readonly CultureInfo Culture = CultureInfo.GetCultureInfo("en-US");

    private readonly IGaltaroClient _client;
    /// <summary>
    /// This is always the first day of a month, so AddMonths never has to clamp the day.
    /// </summary>
    private          DateTime      _month = new(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1);
    /// <summary>
    /// Loaded can fire again when the control re-enters the visual tree, so this flag limits the
    /// automatic fetch to the first time.
    /// </summary>
    private          bool          _loaded;

    public AiSpendControl()
    {
        InitializeComponent();

        // Uses the navigation region's provider when there is one, otherwise the global
        // ServiceLocator; GetRequiredService throws if no client is registered.
        _client = (Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
                  .GetRequiredService<IGaltaroClient>();

        Loaded += async (_, _) =>
        {
            if (_loaded)
            {
                return;
            }

            _loaded = true;
            await LoadAsync();
        };
    }

    /// <summary>
    /// The year-month key sent to the API, with a two-digit month and invariant digits.
    /// </summary>
    private string Period => _month.ToString("yyyy-MM", CultureInfo.InvariantCulture);

    private async Task LoadAsync()
    {
        PeriodText.Text     = _month.ToString("MMMM yyyy", Culture);
        // Next is disabled once the current UTC month is shown, so future months can't be browsed.
        NextButton.IsEnabled = _month < new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, 1);

        await RunAsync(async () =>
        {
            var overview = await _client.GaltaroTenant.TenantAdmin.GetAiSpendOverviewAsync(Period);

            SummaryText.Text = $"{overview.Calls.ToString("N0", Culture)} {(overview.Calls == 1 ? "call" : "calls")} ({overview.FailedCalls.ToString("N0", Culture)} failed) · " +
                               $"cost {overview.CostUsd.ToString("C2", Culture)} at list price · billed {overview.BilledUsd.ToString("C2", Culture)} · " +
                               $"margin {overview.MarginUsd.ToString("C2", Culture)}";

            // Costs are matched to key names ignoring case; names that differ only in case make
            // ToDictionary throw, and RunAsync shows that as an error.
            var orgCost = overview.Orgs.ToDictionary(x => x.KeyName, x => x.CostUsd, StringComparer.OrdinalIgnoreCase);

            // With no keys reported, a single unconfigured "mock" row at position 0 is shown; any
            // key without a matching org entry gets a null cost.
            KeyList.ItemsSource = overview.Keys.Count == 0
                ? [new AiKeyRow(new AiKeyStatusDto { Name = "mock", Position = 0, IsConfigured = false },
                                orgCost.TryGetValue("mock", out var mockCost)
                                    ? mockCost
                                    : null)]
                : overview.Keys.Select(k => new AiKeyRow(k, orgCost.TryGetValue(k.Name, out var c) ? c : null))
                          .ToList();

            TenantList.ItemsSource = overview.Tenants.Select(t => new AiTenantRow(t)).ToList();

            NoTenantsText.Visibility     = overview.Tenants.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            FeatureList.ItemsSource      = overview.Features.Select(f => new AiFeatureSpendRow(f)).ToList();

            GrantTenantPicker.ItemsSource = overview.Tenants.Select(t => new AiTenantChoice(t.TenantId, t.TenantName)).ToList();

            UnreadableBar.Message = string.Join(", ", overview.Unreadable);
            // The bar opens only when at least one name is unreadable.
            UnreadableBar.IsOpen  = overview.Unreadable.Count > 0;
        });
    }

    private async void PrevButton_Click(object sender, RoutedEventArgs e)
    {
        _month = _month.AddMonths(-1);
        await LoadAsync();
    }

    private async void NextButton_Click(object sender, RoutedEventArgs e)
    {
        _month = _month.AddMonths(1);
        await LoadAsync();
    }

    private async void RefreshButton_Click(object sender, RoutedEventArgs e) => await LoadAsync();

    private async void ResetKeysButton_Click(object sender, RoutedEventArgs e)
    {
        await RunAsync(() => _client.GaltaroTenant.TenantAdmin.ResetAiKeysAsync());
        // An open ErrorBar means the reset failed; reloading would call RunAsync, which closes the
        // bar and hides the error.
        if (!ErrorBar.IsOpen)
        {
            await LoadAsync();
        }
    }

    private async void GrantButton_Click(object sender, RoutedEventArgs e)
    {
        // An empty NumberBox holds NaN, so both empty input and values below one are rejected.
        if (GrantTenantPicker.SelectedItem is not AiTenantChoice tenant ||
            double.IsNaN(GrantCreditsBox.Value) ||
            GrantCreditsBox.Value < 1)
        {
            ShowGrant(InfoBarSeverity.Warning, "Pick a tenant and enter how many credits to grant.");
            return;
        }

        // The cast drops any fraction, so 2.7 becomes 2 credits.
        var credits = (int)GrantCreditsBox.Value;

        await RunAsync(async () =>
        {
            var total = await _client.GaltaroTenant.TenantAdmin.GrantAiCreditsAsync(tenant.TenantId, credits);
            ShowGrant(InfoBarSeverity.Success,
                      $"Granted {credits.ToString("N0", Culture)} credits to {tenant.Name}. Credits added this month: {total.ToString("N0", Culture)}.");
            // Reached only if the grant call succeeded, so a failed grant leaves the entered
            // amount in place.
            GrantCreditsBox.Value = double.NaN;
        });

        if (!ErrorBar.IsOpen)
        {
            await LoadAsync();
        }
    }

    private void ShowGrant(InfoBarSeverity severity, string message)
    {
        GrantBar.Severity = severity;
        GrantBar.Message  = message;
        GrantBar.IsOpen   = true;
    }

    /// <summary>
    /// The busy ring is cleared in finally, so it also stops when work throws.
    /// </summary>
    private async Task RunAsync(Func<Task> work)
    {
        ErrorBar.IsOpen = false;
        BusyRing.IsActive = true;

        try
        {
            await work();
        }
        catch (Exception ex)
        {
            ErrorBar.Message = ex.Message;
            ErrorBar.IsOpen  = true;
        }
        finally
        {
            BusyRing.IsActive = false;
        }
    }
}
