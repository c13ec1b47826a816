using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

/// <summary>
/// Composes and confirms a bulk outbound send to a <see cref="MessageRecipientSet"/> and reports
/// the outcome. Modules call <see cref="ShowAsync"/>.
/// </summary>
public sealed partial class SendMessageDialog : ContentDialog
{
    /// <summary>
    /// Shows the dialogue for <paramref name="set"/> and reports the outcome through
    /// <paramref name="report"/>. A cancelled dialogue reports nothing.
    /// </summary>
    /// <param name="report">Receives the human-readable outcome message after the send.</param>
    /// <param name="templateId">Pre-selects this template at load; null → pick manually.</param>
    /// <param name="resolveContactType">Resolves a contact type id to its display name.</param>
    public static async Task ShowAsync(
        XamlRoot xamlRoot, IGaltaroClient client, MessageRecipientSet set, Action<string> report,
        int? templateId = null, Func<int, string>? resolveContactType = null)
    {
        var dialog = new SendMessageDialog { XamlRoot = xamlRoot };
        await dialog.LoadAsync(client, set, templateId, resolveContactType);
        await dialog.ShowAsync();
        // A send that finished while the dialog was open is reported directly; the background
        // watcher is started only when the dialog closed with a job still running.
        if (dialog.FinalStatus is { } final)
        {
            report(Describe(final));
        }
        else if (dialog.JobId is { } jobId)
        {
            // The send is running on the server now; a background watcher reports the outcome.
            report("Sending in the background. You'll see the result here when it finishes.");
            // Capturing the dispatcher here, on the thread that showed the dialog, lets the final
            // report reach the caller on that same thread.
            BulkSendWatcher.Watch(client, jobId, status => report(Describe(status)),
                Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread());
        }
    }

    /// <summary>
    /// Builds the filter row, the scrollable group list, the send progress and the summary line
    /// (grid rows 4–7) and adds them to <see cref="RootGrid"/>.
    /// </summary>
    private void BuildFilterAndStatusRows()
    {
        MediumFilter = new ComboBox();
        MediumFilter.SelectionChanged += OnMediumFilterChanged;
        ToolTipService.SetToolTip(MediumFilter, "Show only one kind of contact");

        HideNotOptedIn = new CheckBox();
        HideNotOptedIn.Checked += OnHideNotOptedInChanged;
        HideNotOptedIn.Unchecked += OnHideNotOptedInChanged;

        FullScreenIcon = new SymbolIcon();
        FullScreenButton = new Button { Content = FullScreenIcon };
        FullScreenButton.Click += OnFullScreenClick;
        ToolTipService.SetToolTip(FullScreenButton, "Full screen");

        FilterRow = new Galtaro.Components.Primitives.WrapPanel();
        FilterRow.Children.Add(MediumFilter);
        FilterRow.Children.Add(HideNotOptedIn);
        FilterRow.Children.Add(FullScreenButton);
        // Grid rows 4 to 7 are placed below rows 0 to 3, which hold the other dialog content; the
        // order the children are added does not affect which row they appear in.
        Grid.SetRow(FilterRow, 4);

        GroupList = new ItemsControl();
        GroupScroller = new ScrollViewer
        {
            Content = GroupList,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            BorderBrush = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"],
        };
        Grid.SetRow(GroupScroller, 5);

        SendProgress = new ProgressBar();
        ProgressText = new TextBlock
        {
            Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
        };
        ProgressPanel = new StackPanel();
        ProgressPanel.Children.Add(SendProgress);
        ProgressPanel.Children.Add(ProgressText);
        Grid.SetRow(ProgressPanel, 6);

        SummaryText = new TextBlock
        {
            Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
        };
        Grid.SetRow(SummaryText, 7);

        RootGrid.Children.Add(FilterRow);
        RootGrid.Children.Add(GroupScroller);
        RootGrid.Children.Add(ProgressPanel);
        RootGrid.Children.Add(SummaryText);
    }
}

/// <summary>
/// A detached background watcher for a bulk outbound send: polls the job until it reaches a
/// terminal state, woken early by the hub's progress push, and gives up after an hour.
/// Notifies exactly once.
/// </summary>
internal static class BulkSendWatcher
{
    private static readonly TimeSpan PollInterval = TimeSpan.FromSeconds(10);
    private static readonly TimeSpan GiveUpAfter = TimeSpan.FromHours(1);

    public static void Watch(IGaltaroClient client, Guid jobId, Action<BulkSendJobStatusDto> onFinished,
        Microsoft.UI.Dispatching.DispatcherQueue? dispatcher)
    {
        var _done = 0;                                   // exactly one notification (Interlocked)
        var wake = new SemaphoreSlim(0);
        Galtaro.Shell.Services.Hub.IHubService? hub = null;
        EventHandler<BulkSendJobStatusDto> onProgress = (_, s) =>
        {
            // Only terminal states for this job wake the loop. Pushes for other jobs, or for
            // progress within this job, leave it on its normal poll schedule.
            if (s.JobId == jobId && s.State is BulkSendJobState.Completed or BulkSendJobState.Faulted)
                wake.Release();
        };
        try
        {
            // The hub is optional. If resolving it throws or returns null, the watcher falls back
            // to plain polling, and the finally block then has nothing to unsubscribe.
            hub = Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Services.Hub.IHubService>();
            if (hub is not null)
            {
                hub.BulkSendProgress += onProgress;
            }
        }
        catch
        {
        }

        // The task is not awaited, so ShowAsync returns at once and the watcher runs on after the
        // dialog has closed.
        _ = Task.Run(async () =>
        {
            var started = DateTime.UtcNow;
            try
            {
                while (DateTime.UtcNow - started < GiveUpAfter)
                {
                    BulkSendJobStatusDto? status = null;
                    // A failed poll counts the same as a job that has not finished yet: the loop
                    // waits and tries again until the time limit.
                    try { status = await client.GaltaroTenant.Messaging.GetBulkSendJobAsync(jobId); }
                    catch { }

                    if (status is { State: BulkSendJobState.Completed or BulkSendJobState.Faulted })
                    {
                        // Only the first caller to swap 0 to 1 notifies; together with the return
                        // below, this keeps the callback to a single call even though both the hub
                        // push and the poll lead here.
                        if (Interlocked.Exchange(ref _done, 1) == 0)
                        {
                            // With no dispatcher the callback runs on the thread-pool thread; with
                            // one, it is queued to the UI thread that started the watcher.
                            if (dispatcher is null) onFinished(status);
                            else dispatcher.TryEnqueue(() => onFinished(status));
                        }
                        return;
                    }

                    // The wait returns early when the hub pushes a terminal state for this job, so
                    // the next poll runs at once; otherwise the loop polls every 10 seconds,
                    // giving about 360 polls before the one-hour limit ends it without any
                    // notification.
                    await wake.WaitAsync(PollInterval);      // hub push or the poll interval elapses
                }
            }
            finally
            {
                // Removing the handler on every exit path, whether finished, timed out or failed,
                // stops the hub from keeping this watcher and its semaphore alive.
                if (hub is not null)
                {
                    hub.BulkSendProgress -= onProgress;
                }
            }
        });
    }
}
