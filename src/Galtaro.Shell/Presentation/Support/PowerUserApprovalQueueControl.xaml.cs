/*
 * Lists pending power-user applications from the tenant support API and lets an admin approve or
 * reject each one. RefreshAsync refetches the list and writes the outcome to the status text. It
 * runs on load, on the refresh button, and after each successful approve or reject. The handlers
 * catch exceptions and show their message instead of letting them escape the async void handlers.
 */
using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using Galtaro.Data.Dto.Support;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Tenant admin queue for pending power-user applications, with
/// approve/reject buttons on each entry.
/// </summary>
public sealed partial class PowerUserApprovalQueueControl : UserControl
{
    public PowerUserApprovalQueueControl()
    {
        this.InitializeComponent();
        // Loaded fires each time the control enters the visual tree, so re-adding it refetches the
        // list.
        Loaded += async (_, _) => await RefreshAsync();
    }

    private async void OnRefreshClicked(object sender, RoutedEventArgs e)
    {
        await RefreshAsync();
    }

    private async System.Threading.Tasks.Task RefreshAsync()
    {
        var client = ServiceLocator.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
        if (client is null)
        {
            StatusText.Text = "API client unavailable.";
            // Returns before the fetch, so the list keeps whatever it last showed.
            return;
        }

        StatusText.Text = "Loading...";
        try
        {
            ImmutableList<PowerUserApplicationDto> apps =
                await client.GaltaroTenant.Support.GetPowerUserApplicationsAsync();
            // On a failed load this line is skipped, so the previous items stay visible beside the
            // error text.
            ApplicationsList.ItemsSource = apps;
            StatusText.Text = apps.Count == 0 ? "No pending applications." : $"{apps.Count} pending";
        }
        catch (Exception ex)
        {
            StatusText.Text = $"Load failed: {ex.Message}";
        }
    }

    private async void OnApproveClicked(object sender, RoutedEventArgs e)
    {
        // The click is ignored unless the sender is a Button whose Tag holds an int.
        if (sender is not Button { Tag: int tenantUserId }) return;
        var client = ServiceLocator.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
        // Unlike RefreshAsync, a missing client sets no status text here.
        if (client is null) return;

        try
        {
            await client.GaltaroTenant.Support.ApprovePowerUserAsync(tenantUserId);
            // Refetching after success drops the decided entry from the list; a failure skips this
            // step, so the list is left unchanged.
            await RefreshAsync();
        }
        catch (Exception ex)
        {
            StatusText.Text = $"Approve failed: {ex.Message}";
        }
    }

    private async void OnRejectClicked(object sender, RoutedEventArgs e)
    {
        if (sender is not Button { Tag: int tenantUserId }) return;
        var client = ServiceLocator.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
        if (client is null) return;

        try
        {
            await client.GaltaroTenant.Support.RejectPowerUserAsync(tenantUserId);
            await RefreshAsync();
        }
        catch (Exception ex)
        {
            StatusText.Text = $"Reject failed: {ex.Message}";
        }
    }
}
