/*
 * Runs the sandbox section of the tenant control: it loads and shows sandbox status, extends the
 * sandbox lifetime by the hours picked in a combo box, and tracks one provision or delete job at a
 * time. BeginSandboxJob records the job id, and only progress messages for that id are passed to
 * the UI dispatcher. There, intermediate stages update the status text, and a completed or failed
 * stage clears the tracked job, reloads status and shows an outcome dialog.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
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
    /// Reads hours from the selected item's string Tag, so Tag "24" gives 24. No selection, a
    /// non-string tag or an unparsable tag all fall back to 8.
    /// </summary>
    private int SelectedTtlHours()
        => (SandboxTtlCombo.SelectedItem as ComboBoxItem)?.Tag is string tag
           && int.TryParse(tag, out var hours) ? hours : 8;

    private async void SandboxExtendButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel vm) return;
        try
        {
            var status = await vm.Model.RequestSandboxExtendAsync(SelectedTtlHours());
            // A null status leaves the display unchanged with no dialog, while exceptions go to
            // the failure dialog.
            if (status is not null)
            {
                ApplySandboxStatus(status);
                // The returned expiry is treated as UTC whatever its Kind, then shown as a local
                // short date and time.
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

    /// <summary>
    /// The stored id gates which progress messages are accepted, and the delete flag picks the
    /// final dialog title. Both buttons stay disabled while the job runs.
    /// </summary>
    private void BeginSandboxJob(Guid jobId, string initialText, bool isDelete = false)
    {
        _activeSandboxJobId = jobId;
        _activeSandboxJobIsDelete = isDelete;
        SandboxStatusText.Text = initialText;
        SandboxBusyRing.IsActive = true;
        SandboxProvisionButton.IsEnabled = false;
        SandboxDeleteButton.IsEnabled = false;
    }

    private void OnJobProgressReceived(object? sender, JobProgressMessage msg)
    {
        if (msg.JobType != JobTypeEnum.SandboxProvision) return;
        // Messages arriving while no job is tracked, or for another job, are dropped.
        if (_activeSandboxJobId is not { } jobId || msg.JobId != jobId) return;

        // The handler touches UI elements, so it runs on the control's dispatcher, and its task is
        // discarded.
        DispatcherQueue.TryEnqueue(() => _ = ApplySandboxProgressAsync(msg));
    }

    private async Task ApplySandboxProgressAsync(JobProgressMessage msg)
    {
        if (msg.Status is JobStageStatusEnum.Completed or JobStageStatusEnum.Failed)
        {
            var failed = msg.Status == JobStageStatusEnum.Failed;
            // The flag is captured and the id cleared before any await, so later messages for this
            // job fail the filter.
            var isDelete = _activeSandboxJobIsDelete;
            _activeSandboxJobId = null;

            if (DataContext is TenantInfoViewModel vm)
            {
                // The status is reloaded before the dialog appears, and any reload error is
                // swallowed.
                await LoadSandboxStatusAsync(vm);
            }

            await ShowOutcomeAsync(
                success: !failed,
                title: failed ? "Sandbox operation failed" : isDelete ? "Sandbox deleted" : "Sandbox ready",
                body: failed ? msg.Message ?? "The sandbox operation failed." : msg.Stage ?? "Done.");
            return;
        }

        SandboxStatusText.Text = string.IsNullOrWhiteSpace(msg.Stage) ? "Working…" : msg.Stage;
        SandboxBusyRing.IsActive = true;
    }

    private async Task ShowOutcomeAsync(bool success, string title, string body)
    {
        // The body text is selectable and scrolls beyond 400 pixels of height, and the dialog uses
        // this control's XamlRoot and current theme.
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
