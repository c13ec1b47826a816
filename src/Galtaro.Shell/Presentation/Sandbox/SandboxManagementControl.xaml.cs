/*
 * Shows and manages a per-user sandbox database copy: creating or refreshing it, extending its
 * lifetime, deleting it and counting down to its expiry. Each request gets a job id from the view
 * model's Model, then locks the buttons until that job settles. The end of a job is detected in
 * one of two ways. When an IJobProgressService is available, its pushed progress messages are
 * used. Otherwise the control polls GetStatusAsync every few seconds. The fields below are the
 * state shared between these paths, and the Loaded/Unloaded pair sets up and tears down
 * subscriptions, the timer and any poll.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.Sandbox;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Jobs;
using Microsoft.UI.Dispatching;

namespace Galtaro.Shell.Presentation.Sandbox;

public sealed partial class SandboxManagementControl : UserControl
{
    /// <summary>
    /// Resolved on first load and kept across reloads; when it stays null, BeginSandboxJob falls
    /// back to polling.
    /// </summary>
    IJobProgressService? _jobProgress;
    // The sandbox job currently being tracked; progress for any other job is ignored.
    Guid? _activeSandboxJobId;
    // Whether the tracked sandbox job is a delete rather than a create or refresh.
    bool _activeSandboxJobIsDelete;
    // Live "time left" tick for the sandbox, driven by the expiresAtUtc the status exposes.
    private Microsoft.UI.Xaml.DispatcherTimer? _countdownTimer;
    /// <summary>
    /// Read by UpdateCountdownText; null collapses the countdown panel and stops the timer.
    /// </summary>
    private DateTime? _expiresAtUtc;
    /// <summary>
    /// Replaced for each polled job and cancelled when a newer job starts or the control unloads.
    /// </summary>
    private System.Threading.CancellationTokenSource? _pollCts;
    /// <summary>
    /// Captured on the constructing (UI) thread so progress events raised elsewhere can be
    /// marshalled back before touching controls.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();

    public SandboxManagementControl()
    {
        InitializeComponent();
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Detaching right away means a later Loaded event does not resolve services or subscribe
        // handlers a second time; OnUnloaded re-attaches it once it has undone them.
        this.Loaded -= OnLoaded;

        // Prefers the navigation region's provider and falls back to the global locator; with
        // neither, the control stays without a view model or subscriptions.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        if (services is null)
        {
            return;
        }

        // Keeps a view model that was already assigned, resolving one only when none is present.
        if (DataContext is not SandboxManagementViewModel)
        {
            DataContext = services.GetRequiredService<SandboxManagementViewModel>();
        }

        if (DataContext is not SandboxManagementViewModel vm)
        {
            return;
        }

        // The ??= keeps the same service instance on later loads instead of resolving a new one.
        _jobProgress ??= services.GetService<IJobProgressService>();
        if (_jobProgress is not null)
        {
            _jobProgress.ProgressReceived += OnJobProgressReceived;
        }

        // A fresh timer is built on every load because OnUnloaded discards the old one; it is
        // created stopped.
        _countdownTimer = new Microsoft.UI.Xaml.DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _countdownTimer.Tick += OnCountdownTick;

        // Unloaded is attached only once setup succeeded, so teardown never runs for a load that
        // returned early.
        this.Unloaded += OnUnloaded;

        // The task is discarded; LoadStatusAsync swallows its own exceptions, so nothing goes
        // unobserved.
        _ = LoadStatusAsync(vm);
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        this.Unloaded -= OnUnloaded;
        this.Loaded += OnLoaded;
        if (_jobProgress is not null)
        {
            _jobProgress.ProgressReceived -= OnJobProgressReceived;
        }

        if (_countdownTimer is not null)
        {
            _countdownTimer.Stop();
            _countdownTimer.Tick -= OnCountdownTick;
            _countdownTimer = null;
        }

        // A running poll sees the cancellation through Task.Delay and exits quietly via its
        // OperationCanceledException handler.
        _pollCts?.Cancel();
        _pollCts = null;
    }

    private void OnCountdownTick(object? sender, object e) => UpdateCountdownText();

    private void UpdateCountdownText()
    {
        if (_expiresAtUtc is not { } expiry)
        {
            SandboxCountdownPanel.Visibility = Visibility.Collapsed;
            _countdownTimer?.Stop();
            return;
        }

        // Example: 1h 5m 3s left gives "1h 05m 03s"; 42m 7s gives "42m 07s"; 26h 0m 9s gives "26h
        // 00m 09s", since hours come from TotalHours and minutes/seconds are the remainders.
        var remaining = expiry - DateTime.UtcNow;
        if (remaining <= TimeSpan.Zero)
        {
            // Once the expiry passes, the timer stops and the status is re-fetched so the server's
            // current state replaces the stale expiry.
            SandboxCountdownText.Text = "Expired";
            _countdownTimer?.Stop();
            if (DataContext is SandboxManagementViewModel vm)
            {
                _ = LoadStatusAsync(vm);
            }
            return;
        }

        SandboxCountdownText.Text = remaining.TotalHours >= 1
            ? $"{(int)remaining.TotalHours}h {remaining.Minutes:00}m {remaining.Seconds:00}s"
            : $"{remaining.Minutes:00}m {remaining.Seconds:00}s";
    }

    // Reads the time-to-live from the selected item's Tag ("3"/"8"/"24"); falls back to
    // 8 hours when no item is selected or the tag is not a number.
    private int SelectedTtlHours()
    {
        if (SandboxTtlCombo.SelectedItem is ComboBoxItem item
            && item.Tag is string tag
            && int.TryParse(tag, out var hours))
        {
            return hours;
        }
        return 8;
    }

    private void SandboxProvisionButton_Click(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            if (DataContext is not SandboxManagementViewModel vm)
            {
                return;
            }

            // The sandbox's existence at click time decides whether the dialog wording and busy
            // text say refresh or create.
            var check = await vm.Model.GetStatusAsync();
            var isRefresh = check.Exists;

            var dialog = new ContentDialog
            {
                Title = isRefresh ? "Refresh sandbox?" : "Create sandbox?",
                Content = isRefresh
                    ? "This drops your current sandbox and re-copies it from live. " +
                      "Anyone using the sandbox right now will be disconnected. " +
                      "It can take several minutes for a large site."
                    : "This creates a disposable copy of your site's database. " +
                      "It can take several minutes for a large site.",
                PrimaryButtonText = isRefresh ? "Refresh" : "Create",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary,
                XamlRoot = XamlRoot
            };
            ApplyStandardStyle(dialog);
            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            try
            {
                // Create and refresh share the same request and TTL choice; only the wording
                // differs.
                var jobId = await vm.Model.RequestProvisionAsync(SelectedTtlHours());
                BeginSandboxJob(jobId, isRefresh ? "Refreshing…" : "Provisioning…", isDelete: false);
            }
            catch (Exception ex)
            {
                await ShowOutcomeAsync(false, "Sandbox request failed", ex.Message);
            }
        }, null);
    }

    private async void SandboxExtendButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not SandboxManagementViewModel vm)
        {
            return;
        }

        try
        {
            // Extending returns the new status directly rather than a job id, so no busy state or
            // progress tracking is involved.
            var status = await vm.Model.RequestExtendAsync(SelectedTtlHours());
            ApplySandboxStatus(status);
            await ShowOutcomeAsync(true, "Sandbox extended",
                status.ExpiresAtUtc is { } expiry
                    ? $"New expiry: {DateTime.SpecifyKind(expiry, DateTimeKind.Utc).ToLocalTime():g}."
                    : "Expiry updated.");
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Extend failed", ex.Message);
        }
    }

    private async void SandboxDeleteButton_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not SandboxManagementViewModel vm)
        {
            return;
        }

        var dialog = new ContentDialog
        {
            Title = "Delete sandbox?",
            Content = "This drops the sandbox database and removes its record. " +
                      "Anyone using the sandbox will be disconnected. Live data is not affected.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ApplyStandardStyle(dialog);
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        try
        {
            var jobId = await vm.Model.RequestDeleteAsync();
            BeginSandboxJob(jobId, "Deleting…", isDelete: true);
        }
        catch (Exception ex)
        {
            await ShowOutcomeAsync(false, "Sandbox delete failed", ex.Message);
        }
    }

    // A sandbox job has started: lock the buttons, show the busy state, then wait for its
    // completion. Uses the job-progress service when it's available, otherwise falls
    // back to polling the sandbox status.
    private void BeginSandboxJob(Guid jobId, string initialText, bool isDelete)
    {
        // Setting a new id makes any older poll loop return at its next id check and makes
        // progress for the old job ignored.
        _activeSandboxJobId = jobId;
        _activeSandboxJobIsDelete = isDelete;
        SandboxStatusText.Text = initialText;
        SandboxBusyRing.IsActive = true;

        SandboxProvisionButton.IsEnabled = false;
        SandboxExtendButton.IsEnabled = false;
        SandboxDeleteButton.IsEnabled = false;
        SandboxCountdownPanel.Visibility = Visibility.Collapsed;
        _countdownTimer?.Stop();

        // With a progress service, completion arrives through OnJobProgressReceived, so no poll is
        // started.
        if (_jobProgress is null)
        {
            _pollCts?.Cancel();
            _pollCts = new System.Threading.CancellationTokenSource();
            _ = PollSandboxUntilSettledAsync(jobId, isDelete, _pollCts.Token);
        }
    }

    // Fallback for when SignalR progress is unavailable: ask the server for the live
    // sandbox status until it reaches Up / is gone after a delete.
    private async System.Threading.Tasks.Task PollSandboxUntilSettledAsync(Guid jobId, bool isDelete, System.Threading.CancellationToken ct)
    {
        if (DataContext is not SandboxManagementViewModel vm)
        {
            return;
        }

        // After 15 minutes the loop ends without showing an outcome or changing the busy state.
        var deadline = DateTime.UtcNow + TimeSpan.FromMinutes(15);
        try
        {
            while (!ct.IsCancellationRequested && DateTime.UtcNow < deadline)
            {
                // Delay throws OperationCanceledException when the token is cancelled, which is
                // caught at the bottom of the method.
                await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(3), ct);
                if (ct.IsCancellationRequested)
                {
                    return;
                }
                // Another job has taken over, or this one is already settled.
                if (_activeSandboxJobId is not { } current || current != jobId)
                {
                    return;
                }

                SandboxStatusDto status;
                try
                {
                    status = await vm.Model.GetStatusAsync();
                }
                catch
                {
                    continue; // transient -- keep polling
                }

                // Failed settles either kind of job; otherwise a delete settles on NotProvisioned
                // and a create/refresh on Up. Intermediate states keep the loop going.
                var settled = status.Status == SandboxStatusEnum.Failed
                    || (isDelete ? status.Status == SandboxStatusEnum.NotProvisioned
                                 : status.Status == SandboxStatusEnum.Up);
                if (settled)
                {
                    // Checked again because another job may have replaced this one while
                    // GetStatusAsync was awaited.
                    if (_activeSandboxJobId is not { } current2 || current2 != jobId)
                    {
                        return;
                    }
                    // Cleared before the dialog so later checks treat this job as finished.
                    _activeSandboxJobId = null;
                    ApplySandboxStatus(status);
                    var failed = status.Status == SandboxStatusEnum.Failed;
                    await ShowOutcomeAsync(!failed,
                        failed ? "Sandbox operation failed" : isDelete ? "Sandbox deleted" : "Sandbox ready",
                        failed ? status.StatusMessage ?? "The sandbox operation failed."
                               : isDelete ? "The sandbox has been deleted." : "The sandbox is ready.");
                    return;
                }
            }
        }
        catch (OperationCanceledException)
        {
            // control unloaded or superseded by a new job -- nothing to report
        }
    }

    private void OnJobProgressReceived(object? sender, JobProgressMessage msg)
    {
        // The bus carries every job's progress; only react to the sandbox job
        // we're currently tracking.
        if (msg.JobType != JobTypeEnum.SandboxProvision
            || _activeSandboxJobId is not { } activeId || msg.JobId != activeId)
        {
            return;
        }
        // The event may fire off the UI thread; the async lambda's task is discarded, so the
        // handler does not wait for the dialog.
        _dispatcherQueue.TryEnqueue(() => ApplySandboxProgressAsync(msg));
    }

    private async System.Threading.Tasks.Task ApplySandboxProgressAsync(JobProgressMessage msg)
    {
        if (msg.Status is JobStageStatusEnum.Completed or JobStageStatusEnum.Failed)
        {
            // Clearing the id first stops later messages for this job from being enqueued once the
            // terminal one is handled.
            _activeSandboxJobId = null;
            var failed = msg.Status == JobStageStatusEnum.Failed;
            // Copied before the awaits below, since a new job started meanwhile could overwrite
            // the field.
            var isDelete = _activeSandboxJobIsDelete;

            // Re-query the status so the countdown and buttons reflect the new state.
            if (DataContext is SandboxManagementViewModel vm)
            {
                await LoadStatusAsync(vm);
            }

            // On success the last stage text becomes the dialog body, with "Done." when the
            // message has none.
            await ShowOutcomeAsync(!failed,
                failed ? "Sandbox operation failed" : isDelete ? "Sandbox deleted" : "Sandbox ready",
                failed ? msg.Message ?? "The sandbox operation failed." : msg.Stage ?? "Done.");
        }
        else
        {
            // Non-terminal messages only update the status line; blank stages show a generic
            // "Working…".
            SandboxStatusText.Text = string.IsNullOrWhiteSpace(msg.Stage) ? "Working…" : msg.Stage;
            SandboxBusyRing.IsActive = true;
        }
    }

    private async System.Threading.Tasks.Task ShowOutcomeAsync(bool success, string title, string body)
    {
        // A single-button dialog; every outcome, success or failure, is reported the same way.
        var dialog = new ContentDialog
        {
            Title = title,
            Content = body,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot
        };
        ApplyStandardStyle(dialog);
        await dialog.ShowAsync();
    }

    private async System.Threading.Tasks.Task LoadStatusAsync(SandboxManagementViewModel vm)
    {
        try
        {
            ApplySandboxStatus(await vm.Model.GetStatusAsync());
        }
        catch
        {
            // non-fatal -- the control still works, it just can't show the current status
        }
    }

    private static void ApplyStandardStyle(ContentDialog dialog)
    {
        // Uses the application-wide dialog style when the resource exists and is a Style;
        // otherwise the platform default applies.
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var styleObj)
            && styleObj is Style style)
        {
            dialog.Style = style;
        }
    }
}
