using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Tenancy;

namespace Galtaro.Shell.Presentation;

/// <summary>
/// Asks which tenant a new entity should be created under, before the form is opened.
///
/// <para>The user either picks one of the linked tenants directly or enters a postal code. The postal-code
/// route resolves against <c>TenantAccess.ResolveTenantsForPostalCodeAsync</c>, narrowing to the matches
/// the caller is linked to. A match set of more than one tenant is ambiguous and is offered as an explicit
/// choice rather than a guess.</para>
/// </summary>
public sealed partial class SwitchboardTenantPickerDialog : ContentDialog
{
    private readonly IGaltaroClient _client;
    private readonly ITenantSwitchService _tenantSwitch;
    private readonly ITenantAvatarService _avatars;
    private readonly System.Collections.Generic.List<TenantChoice> _choices;
    private List<TenantCoverageMatchDto> _matches = [];
    private CancellationTokenSource? _lookupCts;

    /// <summary>Key of the dealer the new entity will be created under; null until one is chosen.</summary>
    public string? SelectedTenantKey { get; private set; }

    /// <summary>Display name of the dealer the new entity will be created under; null until one is chosen.</summary>
    public string? SelectedTenantName { get; private set; }

    public SwitchboardTenantPickerDialog()
    {
        InitializeComponent();

        _client = ServiceLocator.GetRequiredService<IGaltaroClient>();
        _tenantSwitch = ServiceLocator.GetRequiredService<ITenantSwitchService>();
        _avatars = ServiceLocator.GetRequiredService<ITenantAvatarService>();

        _choices = _tenantSwitch.LinkedTenants
            .Select(t => new TenantChoice
            {
                Tenant = t,
                DisplayName = t.DisplayName,
                LastEntityLabel = t.LastEntityLabel ?? "Not visited yet",
                Initials = _avatars.GetInitials(t.DisplayName),
                InitialsBrush = _avatars.GetIdentityBrush(t.TenantKey)
            })
            .ToList();
        TenantList.ItemsSource = _choices;

        // Nothing is chosen on open, so Continue starts disabled.
        IsPrimaryButtonEnabled = false;
    }

    private void Settle(string? tenantKey, string? tenantName)
    {
        SelectedTenantKey = tenantKey;
        SelectedTenantName = tenantName;
        // Continue is enabled only while a non-blank key is held, so the dialog never closes with
        // a primary result and no tenant.
        IsPrimaryButtonEnabled = !string.IsNullOrWhiteSpace(tenantKey);
    }

    private void PostalCodeBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        // A keystroke invalidates the previous lookup both ways — its results and its choice.
        _matches = [];
        ChoicePanel.Visibility = Visibility.Collapsed;
        StatusText.Visibility = Visibility.Collapsed;

        // A direct list choice outlives typing in the box; only a choice made through the postal
        // code is dropped.
        if (TenantList.SelectedItem == null)
            Settle(null, null);
    }

    private async void PostalCodeBox_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Enter)
            return;

        // Enter in the text box resolves the postal code instead of submitting the dialog.
        e.Handled = true;
        await ResolveAsync();
    }

    private void TenantList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (TenantList.SelectedItem is not TenantChoice choice)
            return;

        var tenant = choice.Tenant;
        // The two routes are exclusive: a postal-code resolution is laid out below the tenant list, and
        // choosing a tenant directly leaves that resolution behind rather than submitting a blend of both.
        ChoicePanel.Visibility = Visibility.Collapsed;
        // Clearing the match selection keeps an earlier postal-code choice from surviving behind
        // the collapsed panel.
        MatchList.SelectedItem = null;
        Settle(tenant.TenantKey, tenant.DisplayName);
    }

    private async Task ResolveAsync()
    {
        var code = PostalCodeBox.Text?.Trim() ?? string.Empty;
        if (string.IsNullOrWhiteSpace(code))
            return;

        // Cancelling the previous token marks any lookup still in flight as stale; its own check
        // after the await relies on this.
        _lookupCts?.Cancel();
        _lookupCts?.Dispose();
        var cts = new CancellationTokenSource();
        _lookupCts = cts;

        SetBusy(true);
        try
        {
            var matches = await _client.GaltaroTenant.TenantAccess
                .ResolveTenantsForPostalCodeAsync(code, "US")
                .ConfigureAwait(true);

            // A newer lookup cancels this token before starting, so a result that arrives late is
            // dropped here instead of overwriting the newer one's matches, status or choice.
            if (cts.IsCancellationRequested)
                return;

            // Only tenants the caller is linked to can be chosen; the difference is kept so an
            // empty result can tell "covered by others" from "not covered at all".
            _matches = matches.Where(m => m.IsLinkedToCaller).ToList();
            var unreachable = matches.Count - _matches.Count;

            if (_matches.Count == 0)
            {
                ShowStatus(unreachable > 0
                    ? $"{code} is covered, but not by a tenant you have access to. Choose one below instead."
                    : $"No tenant covers {code}. Choose one below instead.");
                return;
            }

            if (_matches.Count == 1)
            {
                var match = _matches[0];
                // Clearing the list selection first keeps the direct route from competing with the
                // resolved tenant. The list handler returns on a null selection, so it does not
                // undo the Settle below.
                TenantList.SelectedItem = null;
                ShowStatus($"{match.TenantName} — {match.BusinessLine}");
                Settle(match.TenantKey, match.TenantName);
                return;
            }

            // Ambiguous: more than one tenant line covers this code. Let the user choose rather than guessing
            // the first row.
            TenantList.SelectedItem = null;
            // Several matches must not leave an earlier single match or list choice settled;
            // Continue stays disabled until a row in MatchList is picked.
            Settle(null, null);
            MatchList.ItemsSource = _matches;
            ChoicePanel.Visibility = Visibility.Visible;
        }
        catch (Exception)
        {
            if (!cts.IsCancellationRequested)
                ShowStatus("Could not look up that postal code. Check the connection and try again.");
        }
        finally
        {
            // Only the latest lookup clears the busy ring; a cancelled one leaves it to the lookup
            // that replaced it, which is still running.
            if (!cts.IsCancellationRequested)
                SetBusy(false);
        }
    }

    private void MatchList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (MatchList.SelectedItem is TenantCoverageMatchDto match)
            Settle(match.TenantKey, match.TenantName);
    }

    private void ShowStatus(string message)
    {
        StatusText.Text = message;
        StatusText.Visibility = Visibility.Visible;
    }

    private void SetBusy(bool busy)
    {
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
    }
}
