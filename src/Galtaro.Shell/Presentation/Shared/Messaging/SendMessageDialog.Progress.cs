#nullable disable
namespace Galtaro.Shell.Presentation.Shared.Messaging;

using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Presentation;

public sealed partial class SendMessageDialog: Microsoft.UI.Xaml.Controls.ContentDialog
{
  private void StopFollowing ()
  {
    if (_hub != null)
    {
      _hub.BulkSendProgress -= OnBulkSendProgress;
    }
    _hub = null;
    _pollTimer?.Stop ();
    _pollTimer = null;
  }

  private void OnBulkSendProgress (object sender, BulkSendJobStatusDto status)
  {
    if (status.JobId != JobId)
    {
      return;
    }
    // Hub events can arrive off the UI thread; the refresh touches controls, so it is queued onto
    // the dialog's dispatcher.
    DispatcherQueue.TryEnqueue (() => { _ = RefreshAsync (); });
  }

  private async System.Threading.Tasks.Task RefreshAsync ()
  {
    // Drops overlapping refreshes from rapid progress events and ignores anything after the final
    // status is recorded.
    if (_refreshing || _client == null || JobId is not { } jobId || FinalStatus != null)
    {
      return;
    }
    _refreshing = true;
    try
    {
      BulkSendJobStatusDto status;
      bool finished;
      // Once the job has finished, keeps paging until every processed recipient row is held or a
      // page comes back empty, so the skip summary covers all rows; while running, one page per
      // refresh.
      do
      {
        // Asks for recipient rows starting at the count already held, so each call returns only
        // rows not yet fetched and _rows grows without repeats.
        status = await _client.GaltaroTenant.Messaging.GetBulkSendJobAsync (jobId, _rows.Count);
        _rows.AddRange (status.Recipients);
        finished = status.State == BulkSendJobState.Completed || status.State == BulkSendJobState.Failed;
      }
      while (finished && status.Recipients.Count > 0 && _rows.Count < status.Processed);

      ShowProgress (status);
      if (finished)
      {
        // Unsubscribes and stops polling before recording the final status, so no further refresh
        // runs.
        StopFollowing ();
        FinalStatus = status;
        ReportOutcome (status);
      }
    }
    catch (System.Exception)
    {
    }
    finally
    {
      _refreshing = false;
    }
  }

  private void ShowProgress (BulkSendJobStatusDto status)
  {
    // Keeps Maximum at least 1 so a job with zero recipients still gives the bar a valid range.
    SendProgress.Maximum = System.Math.Max (1, status.Total);
    SendProgress.Value = status.Processed;
    ProgressText.Text = $"{status.Processed:N0} of {status.Total:N0} processed · {status.SentCount:N0} queued · {status.SkippedCount:N0} skipped";
  }

  private void ReportOutcome (BulkSendJobStatusDto status)
  {
    ProgressPanel.Visibility = Visibility.Collapsed;
    var notes = new System.Collections.Generic.List<string> ();
    if (status.State == BulkSendJobState.Failed)
    {
      notes.Add ($"The send stopped after {status.Processed:N0} of {status.Total:N0} recipients: {status.Error}");
    }
    if (status.DuplicatesRemoved > 0)
    {
      notes.Add ($"{status.DuplicatesRemoved:N0} repeat recipients were sent one message.");
    }

    // Groups skip reasons most frequent first, e.g. "12 — opted out; 3 — no address".
    var skipped = _rows
      .Where (r => !r.Sent && r.SkippedReason != null)
      .GroupBy (r => r.SkippedReason)
      .OrderByDescending (g => g.Count ())
      .Select (g => $"{g.Count ():N0} — {g.Key}")
      .ToList ();
    if (skipped.Count > 0)
    {
      notes.Add ("Skipped: " + string.Join ("; ", skipped));
    }

    ReachInfo.Message = string.Join (" ", notes);
    ReachInfo.IsOpen = notes.Count > 0;
    ReachInfo.Severity = status.State == BulkSendJobState.Failed
      ? InfoBarSeverity.Error
      : status.SkippedCount > 0 ? InfoBarSeverity.Warning : InfoBarSeverity.Success;
    SummaryText.Text = status.SentCount == 0 ? "Nothing was sent." : $"{status.SentCount:N0} messages queued for sending.";
    CloseButtonText = string.Empty;
    PrimaryButtonText = "Close";
    IsPrimaryButtonEnabled = true;
  }
}
