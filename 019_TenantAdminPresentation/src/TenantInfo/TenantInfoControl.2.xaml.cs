using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Data.Dto.Tenant;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.DynamicForm;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    private async void CopyToLocalButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm || vm.TieredStorage is not { } loc) return;
        // A missing path is shown with placeholder text rather than null, so the check is a prefix
        // match; null is treated as empty and passes.
        if ((loc.LocalCachePath ?? string.Empty).StartsWith("Not configured", StringComparison.OrdinalIgnoreCase))
        {
            await ShowTextAsync("Cannot copy", "Local Cache Path is not configured for this tenant. Configure a local path and save before using Copy to Local.");
            return;
        }
        if ((loc.NetworkPath ?? string.Empty).StartsWith("Not configured", StringComparison.OrdinalIgnoreCase))
        {
            await ShowTextAsync("Cannot copy", "Network Path is not configured. The local cache scan errors only apply when a network path is configured.");
            return;
        }

        CopyToLocalButton.IsEnabled = false;
        try
        {
            var res = await App.TenantInfoModel.CopyErrorsFromNetworkAsync();
            // When a job is already running the user gets this notice and then the status dialog
            // as well; the flow does not stop here.
            if (!res.Started)
            {
                await ShowTextAsync("Error identification", "An error identification job is already running for this tenant.");
            }

            vm.RefreshCopyToLocalBlocked();
            await ShowTextAsync("Copy to Local requested", res.StatusText);
        }
        catch (Exception ex)
        {
            await ShowTextAsync("Request failed", "Request failed: " + ex.Message);
        }
        finally
        {
            // Re-enabled on every path, including failures, so a failed request never leaves the
            // button stuck.
            CopyToLocalButton.IsEnabled = true;
        }
    }

    private async Task LoadSandboxStatusAsync(TenantInfoViewModel vm)
    {
        try
        {
            ApplySandboxStatus(await vm.Model.GetSandboxStatusAsync());
        }
        catch
        {
            // Ignored; the next reload or click retries.
        }
    }

    /// <summary>
    /// Reads the lifetime from the selected item's string Tag; with no selection or a non-numeric
    /// tag it falls back to 8 hours.
    /// </summary>
    private int SelectedTtlHours()
        => (SandboxTtlCombo.SelectedItem as ComboBoxItem)?.Tag is string tag
           && int.TryParse(tag, out var hours) ? hours : 8;

    private async void SandboxProvisionButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm) return;
        try
        {
            var status = await vm.Model.RequestSandboxProvisionAsync(SelectedTtlHours());
            // An empty job id means no background job was started, so the busy state is not
            // entered.
            if (status?.SandboxJobId is { } jobId && status.SandboxJobId != Guid.Empty)
            {
                BeginSandboxJob(jobId, "Provisioning sandbox…");
            }
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Provision failed", ex.Message);
        }
    }

    private async void SandboxExtendButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm) return;
        try
        {
            var status = await vm.Model.RequestSandboxExtendAsync(SelectedTtlHours());
            if (status is not null)
            {
                ApplySandboxStatus(status);
                // The expiry is treated as UTC regardless of its Kind before converting, e.g.
                // 14:00 UTC shows as 16:00 on a UTC+2 machine.
                await ShowOutcomeAsync(true, "Sandbox extended",
                    status.ExpiresAtUtc is { } exp
                        ? $"New expiry: {DateTime.SpecifyKind(exp, DateTimeKind.Utc).ToLocalTime():g}."
                        : "Expiry updated.");
            }
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Extend failed", ex.Message);
        }
    }

    private async void SandboxDeleteButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm) return;

        var confirm = new ContentDialog
        {
            Title = "Delete the sandbox?",
            Content = "This tears down the sandbox's cluster, database, and storage. The procedure's versions are kept so it can be republished later. This can't be undone.",
            PrimaryButtonText = "Delete",
            SecondaryButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Secondary,
            XamlRoot = XamlRoot,
            RequestedTheme = ActualTheme
        };

        var result = await confirm.ShowAsync();
        // Closing the dialog or choosing Cancel both abort; only the explicit Delete button
        // continues.
        if (result != ContentDialogResult.Primary) return;

        try
        {
            var jobId = await vm.Model.RequestSandboxDeleteAsync();
            // Same rule as provisioning: Guid.Empty means nothing to track.
            if (jobId != Guid.Empty)
            {
                BeginSandboxJob(jobId, "Tearing down sandbox…");
            }
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Delete failed", ex.Message);
        }
    }

    /// <summary>
    /// Records the job id that progress messages are matched against and locks provisioning and
    /// deletion until a Completed or Failed message arrives.
    /// </summary>
    private void BeginSandboxJob(Guid jobId, string initialText)
    {
        _activeSandboxJobId = jobId;
        SandboxStatusText.Text = initialText;
        SandboxBusyRing.IsActive = true;
        SandboxProvisionButton.IsEnabled = false;
        SandboxDeleteButton.IsEnabled = false;
    }

    private void OnJobProgressReceived(object? sender, JobProgressMessage msg)
    {
        if (msg.JobType != JobTypeEnum.SandboxProvision) return;
        // Only the job started from this control is tracked; progress for any other job id, or
        // when no job is active, is dropped.
        if (_activeSandboxJobId is not { } jobId || msg.JobId != jobId) return;

        // Progress arrives off the UI thread; the handler only filters, and all control updates
        // are marshalled through the dispatcher queue. The returned task is discarded, so failures
        // inside ApplySandboxProgressAsync are not observed here.
        DispatcherQueue.TryEnqueue(() => _ = ApplySandboxProgressAsync(msg));
    }

    private async Task ApplySandboxProgressAsync(JobProgressMessage msg)
    {
        if (msg.Status is JobStageStatusEnum.Completed or JobStageStatusEnum.Failed)
        {
            var failed = msg.Status == JobStageStatusEnum.Failed;
            // Clearing the id first stops any later message for the same job from reaching this
            // method again.
            _activeSandboxJobId = null;

            if (DataContext is TenantInfoViewModel vm)
            {
                await LoadSandboxStatusAsync(vm);
            }

            await ShowOutcomeAsync(
                success: !failed,
                title: failed ? "Sandbox operation failed" : "Sandbox ready",
                body: failed ? msg.Message ?? "The sandbox operation failed." : msg.Stage ?? "Done.");
            return;
        }

        // A blank stage falls back to a generic label so the status line never goes empty while
        // the ring spins.
        SandboxStatusText.Text = string.IsNullOrWhiteSpace(msg.Stage) ? "Working…" : msg.Stage;
        SandboxBusyRing.IsActive = true;
    }

    private async Task ShowOutcomeAsync(bool success, string title, string body)
    {
        // The body may be a long server message, so it is scrollable up to 400 px and selectable
        // for copying.
        var dlg = new ContentDialog
        {
            Title = title,
            Content = new ScrollViewer
            {
                Content = new TextBlock
                {
                    Text = body,
                    TextWrapping = TextWrapping.Wrap,
                    IsTextSelectionEnabled = true
                },
                MaxHeight = 400
            },
            PrimaryButtonText = "OK",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = XamlRoot,
            RequestedTheme = ActualTheme
        };

        await dlg.ShowAsync();
    }
}
