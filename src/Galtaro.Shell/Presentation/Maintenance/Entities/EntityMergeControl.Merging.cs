using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Entities;

/// <summary>
/// Merges duplicate entities into the record to keep, with a preview of what moves and an
/// undo of the last commit.
/// </summary>
public sealed partial class EntityMergeControl : UserControl, IClosableControl
{
    public MergeStage Stage { get; private set; }

    /// <summary>Raised when the merge button's label or enabled state may have changed.</summary>
    public event EventHandler StateChanged;

    public bool CanCommit
    {
        get { return Stage == MergeStage.Editing && !_busy && CanMerge; }
    }

    public bool CanUndo
    {
        get { return Stage == MergeStage.Done && !_busy && _lastCommit.Count > 0; }
    }

    private void AddRecord(EntitySearchResultDto e)
    {
        AddBox.Select(null);

        // A record can't be merged into itself, so the kept record is turned away before it can be
        // ticked.
        if (e.Id == _keep.EntityId)
        {
            ShowResult(InfoBarSeverity.Warning, "That's the record being kept",
                "Pick a different record to merge into it.");
            return;
        }

        var card = _suggestions.FirstOrDefault(s => s.EntityId == e.Id);
        // Records marked as not a duplicate have to be restored first; otherwise ticking them here
        // would go around that mark.
        if (card is not null && card.IsDismissed)
        {
            ShowResult(InfoBarSeverity.Warning, "Marked not a duplicate",
                "Click Suggest again on that record first.");
            return;
        }

        if (card is null)
        {
            card = new PossibleDuplicateDto
            {
                EntityId = e.Id,
                Name = string.IsNullOrEmpty(e.FileAs) ? e.Name : e.FileAs,
            };
            _suggestions.Add(card);
            // The card starts with only the name and is filled in later, so adding it does not
            // wait for the server.
            FillCardAsync(card);
        }
        _ticked.Add(e.Id);
        RenderSuggestions();
        RefreshPreviewAsync();
    }

    /// <summary>Marks a suggested record as not a duplicate, or takes that mark back, on the server.</summary>
    private async Task ToggleDismissedAsync(PossibleDuplicateDto d, Button button)
    {
        button.IsEnabled = false;
        try
        {
            if (d.IsDismissed)
            {
                await _client.GaltaroTenant.Entity.RestorePossibleDuplicateAsync(_currentId, d.EntityId);
                d.IsDismissed = false;
                d.DismissedBy = null;
                d.DismissedTime = null;
            }
            else
            {
                await _client.GaltaroTenant.Entity.DismissPossibleDuplicateAsync(_currentId, d.EntityId);
                d.IsDismissed = true;
                d.DismissedTime = DateTime.Now;

                // A record marked as not a duplicate is unticked, so it can't stay in the batch;
                // the preview only reloads when it was ticked.
                if (_ticked.Remove(d.EntityId))
                {
                    RefreshPreviewAsync();
                }
            }
            RenderSuggestions();
            SuggestionsChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "Couldn't save that", ex.Message);
            // The button is only turned on again after a failure. On success RenderSuggestions
            // runs, which rebuilds the cards.
            button.IsEnabled = true;
        }
    }

    private async void ShowDismissed_Changed(object sender, RoutedEventArgs e)
    {
        if (!RecordMode)
        {
            return;
        }

        if (ShowDismissedBox.IsChecked == true)
        {
            try
            {
                // The dismissed pairs of the open record that are not listed yet.
                foreach (var p in await _client.GaltaroTenant.Entity.GetPossibleDuplicatesAsync(_currentId, includeDismissed: true))
                {
                    // The kept record and records already on the list are skipped, so each record
                    // shows only one card.
                    if (p.EntityId != _keep.EntityId && _suggestions.All(s => s.EntityId != p.EntityId))
                    {
                        _suggestions.Add(p);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowResult(InfoBarSeverity.Error, "Couldn't load the records marked not a duplicate", ex.Message);
            }
        }
        RenderSuggestions();
    }

    private void UpdateLabels()
    {
        SourceBox.Label = "Duplicate to merge away";
        TargetBox.Label = "Record to keep";
    }

    private void Close_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke(this, EventArgs.Empty);

    private void Swap_Click(object sender, RoutedEventArgs e)
    {
        var source = SourceBox.SelectedEntity;
        var target = TargetBox.SelectedEntity;

        // Selecting a box may start its own refresh; the version check in RefreshPreviewAsync
        // keeps only the latest result.
        SourceBox.Select(target);
        TargetBox.Select(source);
        RefreshPreviewAsync();
    }

    /// <summary>Every merge the panel can commit or preview.</summary>
    private List<EntityMergeRequest> Requests()
    {
        // In record mode every ticked suggestion merges into the kept record; otherwise the
        // two boxes give the one pair.
        if (RecordMode)
        {
            return _suggestions
                .Where(s => _ticked.Contains(s.EntityId))
                .Select(s => new EntityMergeRequest
                {
                    SourceEntityId = s.EntityId,
                    TargetEntityId = _keep.EntityId,
                })
                .ToList();
        }

        var source = SourceBox.SelectedEntity;
        var target = TargetBox.SelectedEntity;
        return source is not null && target is not null
            ? [new EntityMergeRequest { SourceEntityId = source.Id, TargetEntityId = target.Id }]
            : [];
    }

    private async Task RefreshPreviewAsync()
    {
        UpdateLabels();

        // Once there is something new to merge after a commit, Commit takes the place of Undo.
        if (Stage == MergeStage.Done && Requests().Count > 0)
        {
            Stage = MergeStage.Editing;
        }

        // Previews are cleared before the button updates, so Commit stays off until this refresh
        // has succeeded.
        _previews = [];
        UpdateMergeButton();

        var requests = Requests();

        if (requests.Count == 0)
        {
            // Bumping the version here also invalidates any run still in flight, so its late
            // result cannot show a preview for pairs that are gone.
            _previewVersion++;
            SetSpinner(false);
            PreviewPanel.Visibility = Visibility.Collapsed;
            return;
        }

        // A run of calls can outlast the next change, so its version is checked again after
        // the awaits and a run that lost the race leaves the preview alone.
        var version = ++_previewVersion;
        SetSpinner(true);

        try
        {
            var previews = new List<EntityMergePreviewDto>();
            foreach (var request in requests)
            {
                previews.Add(await _client.GaltaroTenant.Entity.PreviewMergeAsync(request));
            }
            // A newer refresh has started while this one waited, so these previews are stale and
            // must not replace the newer state.
            if (version != _previewVersion)
            {
                return;
            }

            _previews = previews;
            RenderPreview(previews);
        }
        catch (Exception ex)
        {
            // A failure of a stale run shows nothing, so an error from an old selection cannot
            // cover a newer preview.
            if (version != _previewVersion)
            {
                return;
            }
            ShowResult(InfoBarSeverity.Error, "Couldn't preview the merge", ex.Message);
            PreviewPanel.Visibility = Visibility.Collapsed;
        }
        finally
        {
            // Only the latest run turns the spinner off; an older run finishing early would
            // otherwise hide it while the newer one still waits.
            if (version == _previewVersion)
            {
                SetSpinner(false);
            }

            UpdateMergeButton();
        }
    }

    /// <summary>
    /// Shows the table counts of all previews, one row per table label, with their warnings
    /// and blockers.
    /// </summary>
    private void RenderPreview(List<EntityMergePreviewDto> previews)
    {
        PreviewPanel.Visibility = Visibility.Visible;

        var combined = previews
            .SelectMany(p => p.Tables)
            .GroupBy(t => t.Label)
            .Select(g => new EntityMergeTableCountDto
            {
                Label = g.Key,
                Moved = g.Sum(t => t.Moved),
                Combined = g.Sum(t => t.Combined),
            })
            .ToList();

        // A label with nothing combined just reports moves, and one with nothing moved just
        // reports combinations. For example, Moved 3 and Combined 1 gives "3 move, 1 combined with
        // the kept record's".
        TableList.ItemsSource = combined.Count > 0
            ? combined.Select(t => t.Combined == 0
                    ? $"{t.Label}: {t.Moved:N0} move"
                    : t.Moved == 0
                        ? $"{t.Label}: {t.Combined:N0} already on the kept record, combined"
                        : $"{t.Label}: {t.Moved:N0} move, {t.Combined:N0} combined with the kept record's").ToList()
            : ["Nothing refers to the records being merged away."];

        var warnings = previews.SelectMany(p => p.Warnings).ToList();
        var blockers = previews.SelectMany(p => p.Blockers).ToList();
        WarningBar.Message = string.Join("\n\n", warnings);
        WarningBar.IsOpen = warnings.Count > 0;
        BlockerBar.Message = string.Join("\n\n", blockers);
        BlockerBar.IsOpen = blockers.Count > 0;
    }

    /// <summary>
    /// Commit stays off until at least one pair has previewed and none of them is refused.<br/>
    /// An empty list is not "all of them": <c>all</c> over nothing is true.
    /// </summary>
    private bool CanMerge => _previews.Count > 0 && _previews.All(p => p.CanMerge);

    private void SetStage(MergeStage stage)
    {
        Stage = stage;
        UpdateMergeButton();
    }

    private void UpdateMergeButton()
    {
        MergeButton.Content = Stage == MergeStage.Done ? "Undo" : "Commit";
        MergeButton.IsEnabled = Stage == MergeStage.Done ? CanUndo : CanCommit;
        StateChanged?.Invoke(this, EventArgs.Empty);
    }

    private void SetSpinner(bool on)
    {
        PreviewSpinner.IsActive = on;
        PreviewSpinner.Visibility = on ? Visibility.Visible : Visibility.Collapsed;
    }

    private void ShowResult(InfoBarSeverity severity, string title, string message)
    {
        ResultBar.Severity = severity;
        ResultBar.Title = title;
        ResultBar.Message = message;
        ResultBar.IsOpen = true;
        Scroller.ChangeView(null, 0, null);
    }

    private async void Merge_Click(object sender, RoutedEventArgs e)
    {
        if (Stage == MergeStage.Done)
        {
            await UndoLastCommitAsync();
            return;
        }

        await CommitAsync();
    }

    public async Task CommitAsync()
    {
        if (!CanCommit)
        {
            return;
        }

        // The previews are copied, because the refreshes started during the commit replace
        // _previews while the loop is still running.
        var previews = _previews.ToList();
        // _busy makes CanCommit and CanUndo false, so the button can't start a second commit or an
        // undo while this one runs.
        _busy = true;
        UpdateMergeButton();
        SetSpinner(true);
        ResultBar.IsOpen = false;

        var done = new List<EntityMergeHistoryDto>();
        string failure = null;

        try
        {
            // Each merge is reported before the next one starts.
            foreach (var preview in previews)
            {
                var result = await _client.GaltaroTenant.Entity.MergeAsync(new EntityMergeRequest
                {
                    SourceEntityId = preview.SourceEntityId,
                    TargetEntityId = preview.TargetEntityId,
                });
                done.Add(result);
                Merged?.Invoke(this, result);
            }
        }
        catch (Exception ex)
        {
            // done.Count is the index of the merge that threw, because every earlier one was added
            // to done before the next call started.
            var failed = previews[done.Count];
            failure = $"{failed.SourceName} #{failed.SourceEntityId} could not be merged: {ex.Message}";
        }

        // What Undo needs, kept whether the batch finished or not - what did go through is
        // still there to put back.
        _lastCommit = done;
        _lastCommitCards = [];

        if (RecordMode)
        {
            // Whatever did merge is gone; the ones that did not still are what sits on screen.
            foreach (var m in done)
            {
                _ticked.Remove(m.SourceEntityId);
                // The cards are saved before they are removed so that Undo can put them back
                // without asking the server again.
                _lastCommitCards.AddRange(_suggestions.Where(s => s.EntityId == m.SourceEntityId));
                _suggestions.RemoveAll(s => s.EntityId == m.SourceEntityId);
            }
            // After a partial commit the failed one and those after it stay listed but unticked, so
            // the refresh below does not take them for a new merge and Undo stays offered for the
            // ones that went through.
            if (done.Count > 0)
            {
                foreach (var p in previews.Skip(done.Count))
                {
                    _ticked.Remove(p.SourceEntityId);
                }
            }
            RenderSuggestions();
        }
        else if (done.Count > 0)
        {
            SourceBox.Select(null);
        }

        _busy = false;
        SetSpinner(false);

        // The stage only moves to Done when something merged; with nothing merged there is nothing
        // to undo and the panel stays in Editing.
        if (done.Count > 0)
        {
            SetStage(MergeStage.Done);
            await LoadHistoryAsync();
        }
        await RefreshPreviewAsync();

        if (done.Count == 0)
        {
            ShowResult(InfoBarSeverity.Error, "Merge failed", failure + " Nothing was changed.");
            return;
        }

        // Every request in a commit shares one target, so the first result names it. In record
        // mode this is always the kept record.
        var target = $"{done[0].TargetName} #{done[0].TargetEntityId}";
        var counts = string.Join("\n", done
            .SelectMany(m => m.Tables)
            .GroupBy(t => t.Label)
            .Select(g => $"{g.Key}: {g.Sum(t => t.Moved + t.Combined):N0}"));

        string names = string.Join(", ", done.Select(m => $"{m.SourceName} #{m.SourceEntityId}"));
        string summary = $"{names} merged into {target}.\n{counts}";
        if (failure is null)
        {
            ShowResult(InfoBarSeverity.Success, done.Count == 1 ? "Merged" : $"Merged {done.Count} records", summary);
        }
        else
        {
            // The pairs are merged in order and the loop stops at the first failure, so every pair
            // after the failed one was not tried.
            ShowResult(InfoBarSeverity.Warning, "Some records merged", summary
                + "\n\n" + failure + " It and any after it were not merged. Undo takes back the ones above.");
        }
    }

    /// <summary>
    /// Undoes the last commit one merge at a time, newest first, and stops at the first one
    /// that can't be undone.
    /// </summary>
    public async Task UndoLastCommitAsync()
    {
        if (!CanUndo)
        {
            return;
        }

        _busy = true;
        UpdateMergeButton();
        SetSpinner(true);

        var undone = new List<EntityMergeHistoryDto>();
        string problem = null;

        // Merges are undone newest first, so a later merge into the same kept record is taken back
        // before an earlier one.
        foreach (var record in _lastCommit.AsEnumerable().Reverse())
        {
            try
            {
                var result = await _client.GaltaroTenant.Entity.UndoMergeAsync(record.Id);
                // A refused undo stops the loop just like an exception does, so an older merge is
                // never undone while a newer one is still in place.
                if (!result.Undone)
                {
                    problem = $"{record.SourceName} #{record.SourceEntityId}: {string.Join(" ", result.Conflicts)}";
                    break;
                }
                undone.Add(record);
                Undone?.Invoke(this, record);
            }
            catch (Exception ex)
            {
                problem = $"{record.SourceName} #{record.SourceEntityId}: {ex.Message}";
                break;
            }
        }

        // What was not undone stays undoable; the cards of the undone records come back.
        _lastCommit = _lastCommit.Where(m => !undone.Contains(m)).ToList();
        if (RecordMode)
        {
            foreach (var card in _lastCommitCards.Where(c => undone.Any(m => m.SourceEntityId == c.EntityId)))
            {
                // A card is only added back if no card for that record is listed, so the list
                // never holds a record twice.
                if (_suggestions.All(s => s.EntityId != card.EntityId))
                {
                    _suggestions.Add(card);
                }
            }
            RenderSuggestions();
        }
        _busy = false;
        SetSpinner(false);

        // Once every merge has been undone there is nothing left to undo, so the button goes back
        // to Commit.
        if (_lastCommit.Count == 0)
        {
            SetStage(MergeStage.Editing);
        }
        else
        {
            UpdateMergeButton();
        }

        await LoadHistoryAsync();
        await RefreshPreviewAsync();

        if (problem is null)
        {
            ShowResult(InfoBarSeverity.Success, "Merge undone",
                $"{string.Join(", ", undone.Select(m => $"{m.SourceName} #{m.SourceEntityId}"))} {(undone.Count == 1 ? "is" : "are")} back, with everything that pointed at {(undone.Count == 1 ? "it" : "them")}.");
        }
        else
        {
            ShowResult(InfoBarSeverity.Warning, "Couldn't undo all of it",
                problem + (undone.Count > 0 ? "\nUndone: " + string.Join(", ", undone.Select(m => $"{m.SourceName} #{m.SourceEntityId}")) + "." : ""));
        }
    }

    /// <summary>Reloads the merge history each time the box is opened.</summary>
    private async void HistoryExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        await LoadHistoryAsync();
    }

}
