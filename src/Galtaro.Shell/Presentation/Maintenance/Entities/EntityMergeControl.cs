/*
 * Builds one merge history that mixes entity, product and record-kind merges, newest first, and
 * handles undo for each kind. It also switches between the entity section and per-kind merge
 * panels, which are created on first use and cached in _panels. A successful undo reloads the
 * history. A non-entity undo also drops that kind's cached panel so its lists are rebuilt. An
 * entity undo holds _busy while it runs and can put suggestion cards back.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Merge;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Presentation.Maintenance.Inventory.Products;
using Galtaro.Shell.Presentation.Maintenance.Merge;

namespace Galtaro.Shell.Presentation.Maintenance.Entities;

public sealed partial class EntityMergeControl : UserControl, IClosableControl
{
    private async Task LoadHistoryAsync()
    {
        // Cleared first so a reload never duplicates rows. In RecordMode only entity merges are
        // fetched, and the other two sources become already-completed empty lists.
        HistoryList.Children.Clear();
        try
        {
            var allKinds = !RecordMode;
            // All three requests start before any is awaited, so they run at the same time. If one
            // faults, its await throws into the catch below.
            var merges = _client.GaltaroTenant.Entity.ListMergesAsync();
            var productMerges = allKinds
                ? _client.GaltaroTenant.Product.ListMergesAsync()
                : Task.FromResult(new List<ProductMergeHistoryDto>());
            var recordMerges = allKinds
                ? _client.GaltaroTenant.Merge.ListMergesAsync()
                : Task.FromResult(new List<RecordMergeHistoryDto>());
            var rows = new List<(DateTime when, FrameworkElement element)>();
            // Only merges still in Done get an undo action. Undone ones show their UndoTime
            // instead. The kind label is added only when several kinds are mixed.
            foreach (var m in await merges)
                rows.Add((m.MergeTime, MergeHistoryRows.Row($"{m.SourceName} #{m.SourceEntityId} → {m.TargetName} #{m.TargetEntityId}",
                    m.MergeTime, m.MergedBy, m.Status == EntityMergeStatus.Undone ? m.UndoTime : (DateTime?)null,
                    m.Status == EntityMergeStatus.Done ? (Func<Button, Task>)(b => UndoAsync(m, b)) : null,
                    allKinds ? KindName(MergeWhat.Entity) : null)));
            foreach (var m in await productMerges)
                rows.Add((m.MergeTime, MergeHistoryRows.Row($"{m.SourceName} → {m.TargetName}", m.MergeTime, m.MergedBy,
                    m.Status == ProductMergeStatus.Undone ? m.UndoTime : (DateTime?)null,
                    m.Status == ProductMergeStatus.Done
                        ? (Func<Button, Task>)(b => UndoOtherAsync(b, MergeWhat.Product, m.SourceName, async () =>
                          {
                              var r = await _client.GaltaroTenant.Product.UndoMergeAsync(m.Id);
                              return (r.Undone, r.Conflicts);
                          }))
                        : null,
                    KindName(MergeWhat.Product))));
            foreach (var m in await recordMerges)
            {
                // Computed once per merge so the undo closure and the label use the same kind.
                var what = What(m.Kind);
                rows.Add((m.MergeTime, MergeHistoryRows.Row($"{m.SourceName} → {m.TargetName}", m.MergeTime, m.MergedBy,
                    m.Status == RecordMergeStatus.Undone ? m.UndoTime : (DateTime?)null,
                    m.Status == RecordMergeStatus.Done
                        ? (Func<Button, Task>)(b => UndoOtherAsync(b, what, m.SourceName, async () =>
                          {
                              var r = await _client.GaltaroTenant.Merge.UndoMergeAsync(m.Id);
                              return (r.Undone, r.Conflicts);
                          }))
                        : null,
                    KindName(what))));
            }
            // Rows are gathered first and sorted only here. For example, an entity merge at 10:00
            // and a product merge at 11:00 list the product merge first.
            if (rows.Count == 0)
                HistoryList.Children.Add(new TextBlock { Text = "No records have been merged yet.", Opacity = 0.7 });
            else
                foreach (var row in rows.OrderByDescending(r => r.when))
                    HistoryList.Children.Add(row.element);
        }
        catch (Exception ex)
        {
            // Nothing reaches HistoryList until every source has loaded, so a failure leaves only
            // this message.
            HistoryList.Children.Add(new TextBlock { Text = "Couldn't load past merges. " + ex.Message, TextWrapping = TextWrapping.Wrap });
        }
    }

    /// <summary>Undo for merges that live on other tables (products, and the record kinds).</summary>
    private async Task UndoOtherAsync(Button button, MergeWhat what, string sourceName, Func<Task<(bool undone, List<string> conflicts)>> undo)
    {
        // If confirmation is not given, nothing is sent and the button stays as it is.
        if (!MergeHistoryRows.ConfirmUndo(button)) return;
        button.IsEnabled = false;
        try
        {
            // The delegate wraps the product or record undo call and reduces its result to a flag
            // plus conflict messages.
            var (undone, conflicts) = await undo();
            if (undone)
            {
                ShowResult(InfoBarSeverity.Success, "Merge undone", sourceName + " is back, with everything that pointed at it.");
                // The kind's cached panel still shows lists from before the undo, so it is
                // discarded and rebuilt before the history reloads.
                await ResetPanelAsync(what);
                await LoadHistoryAsync();
            }
            else
            {
                ShowResult(InfoBarSeverity.Warning, "Can't undo this merge", string.Join("\n", conflicts));
                // Resetting lets the user try again after the conflicts are resolved.
                MergeHistoryRows.ResetUndo(button);
            }
        }
        catch (Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "Undo failed", "Nothing was changed. " + ex.Message);
            MergeHistoryRows.ResetUndo(button);
        }
    }

    /// <summary>
    /// Undoes an entity merge. While _busy is set, UpdateMergeButton can reflect that a request is
    /// running. The finally block clears it on every outcome.
    /// </summary>
    private async Task UndoAsync(EntityMergeHistoryDto m, Button button)
    {
        if (!MergeHistoryRows.ConfirmUndo(button)) return;
        button.IsEnabled = false;
        _busy = true;
        UpdateMergeButton();
        try
        {
            var result = await _client.GaltaroTenant.Entity.UndoMergeAsync(m.Id);
            // Any value other than true goes to the warning branch with the server's conflicts.
            if (result.Undone == true)
            {
                ShowResult(InfoBarSeverity.Success, "Merge undone", m.SourceName + " is back, with everything that pointed at it.");
                Undone?.Invoke(this, m);
                // The undone merge is removed from the last commit. In RecordMode, cards for its
                // source entity return to _suggestions unless a card for that entity is already
                // there.
                if (_lastCommit.RemoveAll(x => x.Id == m.Id) > 0 && RecordMode)
                {
                    foreach (var card in _lastCommitCards.Where(c => c.EntityId == m.SourceEntityId && _suggestions.All(s => s.EntityId != c.EntityId)).ToList())
                        _suggestions.Add(card);
                    RenderSuggestions();
                }
                // Undoing the last merge of a finished commit sends the control back to editing.
                if (Stage == MergeStage.Done && _lastCommit.Count == 0)
                    Stage = MergeStage.Editing;
                await LoadHistoryAsync();
            }
            else
            {
                ShowResult(InfoBarSeverity.Warning, "Can't undo this merge", string.Join("\n", result.Conflicts));
                MergeHistoryRows.ResetUndo(button);
            }
        }
        catch (Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "Undo failed", "Nothing was changed. " + ex.Message);
            MergeHistoryRows.ResetUndo(button);
        }
        finally
        {
            _busy = false;
            UpdateMergeButton();
        }
    }

    /// <summary>
    /// The default arm labels EventStatus and any other value.
    /// </summary>
    private static string KindName(MergeWhat what) => what switch
    {
        MergeWhat.Entity => "Customer or contact",
        MergeWhat.Product => "Product",
        MergeWhat.ContactType => "Contact type",
        MergeWhat.EventType => "Event type",
        _ => "Event status"
    };

    /// <summary>
    /// Any kind other than the first two maps to EventStatus.
    /// </summary>
    private static MergeWhat What(RecordMergeKind kind) => kind switch
    {
        RecordMergeKind.ContactType => MergeWhat.ContactType,
        RecordMergeKind.EventType => MergeWhat.EventType,
        _ => MergeWhat.EventStatus
    };

    /// <summary>
    /// The combo index is cast straight to the enum, so the combo items must keep the enum's order.
    /// An index of -1 or above 4 falls back to Entity.
    /// </summary>
    private MergeWhat SelectedWhat =>
        KindCombo.SelectedIndex is >= 0 and <= 4 ? (MergeWhat)KindCombo.SelectedIndex : MergeWhat.Entity;

    private async void KindCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Returns while EntitySection or _client is still null.
        if (EntitySection == null || _client == null) return;
        ResultBar.IsOpen = false;
        await ShowKindAsync(SelectedWhat);
    }

    private async Task ShowKindAsync(MergeWhat what)
    {
        EntitySection.Visibility = what == MergeWhat.Entity ? Visibility.Visible : Visibility.Collapsed;
        KindHost.Visibility = what == MergeWhat.Entity ? Visibility.Collapsed : Visibility.Visible;
        // Every cached panel is hidden except the chosen kind's.
        foreach (var (kind, panel) in _panels)
            panel.Visibility = kind == what ? Visibility.Visible : Visibility.Collapsed;
        // Entity uses the fixed section, and a cached panel is reused instead of reloaded.
        if (what == MergeWhat.Entity || _panels.ContainsKey(what)) return;
        FrameworkElement created;
        try
        {
            SetSpinner(true);
            // On failure nothing is cached, so choosing the kind again retries.
            created = await CreatePanelAsync(what);
        }
        catch (Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "Couldn't load the " + KindName(what).ToLowerInvariant() + " list", ex.Message);
            return;
        }
        finally
        {
            SetSpinner(false);
        }
        if (_panels.ContainsKey(what)) return;   // another switch beat this one; keep that panel
        _panels[what] = created;
        // The selection may have changed during the await, so visibility follows the current
        // choice rather than what.
        created.Visibility = SelectedWhat == what ? Visibility.Visible : Visibility.Collapsed;
        KindHost.Children.Add(created);
    }

    private async Task<FrameworkElement> CreatePanelAsync(MergeWhat what)
    {
        // The product panel is built without a candidate list here. Its MergesChanged reloads the
        // shared history.
        if (what == MergeWhat.Product)
        {
            var productPanel = new ProductMergePanel { ShowInlineActions = true, ShowHistory = false };
            productPanel.MergesChanged += async (_, _) => await LoadHistoryAsync();
            return productPanel;
        }
        // Contact types add their medium in parentheses when one is set. For example, Name "Work"
        // with medium "Email" becomes "Work (Email)".
        var (kind, candidates) = what switch
        {
            MergeWhat.ContactType => (RecordMergeKind.ContactType,
                (await _client.GaltaroTenant.LookupAdmin.ListContactTypesAsync())
                .Select(c => new RecordMergeCandidate(c.Id, string.IsNullOrEmpty(c.ContactMediumName) ? c.Name : c.Name + " (" + c.ContactMediumName + ")")).ToList()),
            MergeWhat.EventType => (RecordMergeKind.EventType,
                (await _client.GaltaroTenant.LookupAdmin.ListEventTypesAsync()).Select(t => new RecordMergeCandidate(t.Id, t.Name)).ToList()),
            _ => (RecordMergeKind.EventStatus,
                (await _client.GaltaroTenant.LookupAdmin.ListEventStatusesAsync()).Select(s => new RecordMergeCandidate(s.Id, s.Name)).ToList())
        };
        var panel = new RecordMergePanel { ShowInlineActions = true, ShowHistory = false };
        panel.Load(kind, candidates);
        panel.MergesChanged += async (_, _) => await LoadHistoryAsync();
        return panel;
    }

    private async Task ResetPanelAsync(MergeWhat what)
    {
        // With no cached panel there is nothing to reset. Otherwise the panel is removed, and it
        // is rebuilt now only if its kind is showing, or else on its next selection.
        if (!_panels.Remove(what, out var panel)) return;
        KindHost.Children.Remove(panel);
        if (SelectedWhat == what)
            await ShowKindAsync(what);
    }
}
