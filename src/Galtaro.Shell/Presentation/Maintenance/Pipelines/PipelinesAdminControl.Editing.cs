/*
 * Keeps a pipeline editor form and its working copy `_current` in step. Populate sorts and
 * renumbers the loaded pipeline, fills the controls, and stores a JSON signature as the clean
 * baseline. Each edit then goes through MarkDirty, which calls Collect to copy the controls back
 * into `_current`, compares signatures and runs Validate to set the action bar. Save validates
 * again, trims and renumbers before sending, while cancel restores a clone of the list entry. The
 * `_loading` flag must be set while Populate writes controls, so change handlers do not collect a
 * half-filled form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services.CustomControl;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl : Microsoft.UI.Xaml.Controls.UserControl, IClosableControl
{
    /// <summary>
    /// Copies the loaded pipeline into the form in sort order and records the baseline used for dirty tracking.
    /// </summary>
    private void Populate()
    {
        // Returns before `_loading` is touched, so the flag stays false when nothing is loaded.
        if (_current is null)
        {
            return;
        }

        // Setting text, checks and selection below raises change handlers, and they return early
        // while this is true; the finally block clears it even if filling throws.
        _loading = true;
        try
        {
            _current.Stages = _current.Stages.OrderBy(s => s.SortOrder).ToList();
            _current.Transitions = _current.Transitions.OrderBy(t => t.SortOrder).ToList();
            foreach (var stage in _current.Stages)
            {
                // The required-field rebuild below also takes the catalog's spelling for a matched
                // field: with catalog A, B, C and stored "c", "x", "a", the result is A, C, x.
                stage.Actions = stage.Actions.OrderBy(a => a.SortOrder).ToList();

                // Known fields come first in catalog order; a stored field the catalog no longer offers is kept
                // after them as it was found.
                stage.RequiredFields = OpportunityFields.All
                    .Where(f => stage.RequiredFields.Contains(f, StringComparer.OrdinalIgnoreCase))
                    .Concat(stage.RequiredFields.Where(f =>
                        !OpportunityFields.All.Contains(f, StringComparer.OrdinalIgnoreCase)))
                    .ToList();
            }
            // Rewrites SortOrder to list positions, so stored orders 5, 10, 20 become 0, 1, 2
            // before the baseline is taken.
            Renumber();

            NameBox.Text = _current.Name;
            DescriptionBox.Text = _current.Description ?? string.Empty;
            ActiveCheck.IsChecked = _current.IsActive;

            // The orders entry is only offered while an orders pipeline is shown, so it is added and removed here
            // rather than in the designer.
            bool ordersSubject = _current.Subject == PipelineSubjectEnum.Orders;
            // Checking the item count means repeated Populate calls add the third entry only once
            // and remove it only once.
            if (ordersSubject && SubjectCombo.Items.Count == 2)
            {
                SubjectCombo.Items.Add(new ComboBoxItem { Content = "Orders (Fulfillment Status)" });
            }
            else if (!ordersSubject && SubjectCombo.Items.Count == 3)
            {
                SubjectCombo.Items.RemoveAt(2);
            }
            // This index mapping must match Collect: 0 opportunities, 1 activity, 2 orders, with
            // any other subject falling to 0.
            SubjectCombo.SelectedIndex = ordersSubject ? 2
                : _current.Subject == PipelineSubjectEnum.Activity ? 1
                : 0;

            // The track is fixed once the pipeline has been saved.
            SubjectCombo.IsEnabled = _current.Id == 0;

            // The orders track has one fixed stage set, taken from the Order Fulfillment Statuses list, so this
            // editor adds rules and stage actions to it rather than building stages.
            AddStageButton.IsEnabled = !ordersSubject;

            // The key is kept in the box even when the box is hidden; Collect stores it only for
            // activity pipelines.
            EntryQueryBox.Text = _current.EntryQueryKey ?? string.Empty;
            EntryQueryBox.Visibility = _current.Subject == PipelineSubjectEnum.Activity
                ? Visibility.Visible : Visibility.Collapsed;

            // Selection, a pending connection and a pending stage removal refer to the previously
            // shown pipeline, so they are dropped.
            _selStage = null;
            _selRule = null;
            _connectFrom = null;
            _pendingRemoveStage = null;
            NoticeBar.IsOpen = false;
            ErrorBar.IsOpen = false;
        }
        finally
        {
            _loading = false;
        }

        // Runs after the finally block so the baseline is the sorted and renumbered copy, and this
        // normalisation alone never counts as an edit.
        bool existing = _current.Id > 0;
        _baseline = Signature(_current);
        RebuildAll();
        // A new pipeline can always be cancelled, while delete is offered only once it has a
        // server id.
        ActionBar.AlwaysEnableCancel = !existing;
        ActionBar.IsDeleteEnabled = existing;
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
        // `_loading` is false again here, so this sets the bar from the loaded data; a new
        // pipeline with Id 0 shows as dirty at once.
        MarkDirty();

        // The fixed stage set gets an explanation every time it is shown, since nothing on screen says the stages
        // belong to the Order Fulfillment Statuses list rather than to this pipeline.
        if (_current.Subject == PipelineSubjectEnum.Orders)
        {
            ShowNotice("These stages are the Order Fulfillment Statuses list. Add, rename or remove them in "
                + "Maintenance, Order Fulfillment Statuses. Rules and stage actions are set here.");
        }
    }

    /// <summary>Reads every editable field back from the controls into <c>_current</c>.</summary>
    private void Collect()
    {
        if (_current is null)
        {
            return;
        }
        _current.Name = NameBox.Text?.Trim() ?? string.Empty;
        // A blank or whitespace description is stored as null rather than an empty string.
        _current.Description = string.IsNullOrWhiteSpace(DescriptionBox.Text) ? null : DescriptionBox.Text.Trim();
        // IsChecked is nullable, and only an explicit true counts as active.
        _current.IsActive = ActiveCheck.IsChecked == true;
        // Any other index, including -1 when nothing is selected, becomes Opportunities.
        _current.Subject = SubjectCombo.SelectedIndex == 1 ? PipelineSubjectEnum.Activity
            : SubjectCombo.SelectedIndex == 2 ? PipelineSubjectEnum.Orders
            : PipelineSubjectEnum.Opportunities;
        // For non-activity subjects the key is set to null, so switching away from activity and
        // saving drops it.
        _current.EntryQueryKey = _current.Subject == PipelineSubjectEnum.Activity
            && !string.IsNullOrWhiteSpace(EntryQueryBox.Text) ? EntryQueryBox.Text.Trim() : null;
    }

    // ------------------------------------------------------------------ form handlers

    private void OnSubjectChanged(object sender, SelectionChangedEventArgs e)
    {
        // Populate sets SelectedIndex itself, so the change it causes is ignored here.
        if (_loading || _current is null)
        {
            return;
        }

        bool activity = SubjectCombo.SelectedIndex == 1;
        EntryQueryBox.Visibility = activity ? Visibility.Visible : Visibility.Collapsed;

        // Filling the default in saves an admin from working out what a query key is; an existing entry is
        // left alone.
        if (activity && string.IsNullOrWhiteSpace(EntryQueryBox.Text))
        {
            // Fills the default entry query only when the box is empty.
            EntryQueryBox.Text = DefaultEntryQuery;
        }

        MarkDirty();
        // MarkDirty has already collected the new subject into `_current`, so the rebuild reflects
        // it.
        RebuildAll();
    }

    // ------------------------------------------------------------------ ordering / validation

    private void Renumber()
    {
        if (_current is null)
        {
            return;
        }
        // Stage and rule orders are positions in their lists, and action orders restart at 0
        // within each stage.
        for (int i = 0; i < _current.Stages.Count; i++)
        {
            _current.Stages[i].SortOrder = i;
            for (int j = 0; j < _current.Stages[i].Actions.Count; j++)
            {
                _current.Stages[i].Actions[j].SortOrder = j;
            }
        }
        for (int i = 0; i < _current.Transitions.Count; i++)
        {
            _current.Transitions[i].SortOrder = i;
        }
    }

    /// <summary>
    /// The (object, object) signature lets this one handler serve the header controls' change
    /// events.
    /// </summary>
    private void OnHeaderChanged(object sender, object e) => MarkDirty();

    /// <summary>Updates the dirty and save state of the action bar and shows the first validation problem.</summary>
    private void MarkDirty()
    {
        if (_loading || _current is null)
        {
            return;
        }

        // Collect must run first so the signature and validation see what is on screen.
        Collect();
        // Compares full JSON, so any property change, including order, counts as dirty, and
        // undoing an edit back to the original clears it.
        bool dirty = _current.Id == 0 || Signature(_current) != _baseline;
        string problem = Validate(_current);
        ActionBar.IsDirty = dirty;
        ActionBar.CanSave = problem is null;
        UpdatePublish(dirty);
        // A problem is shown only on a dirty form; otherwise the bar is closed.
        if (dirty && problem is not null)
        {
            ShowError(problem, InfoBarSeverity.Warning, "Fix before saving");
            return;
        }
        ErrorBar.IsOpen = false;
    }

    private void OnContentEdited()
    {
        if (_loading)
        {
            return;
        }
        MarkDirty();
        // Form rows are not rebuilt here; only the diagram is redrawn, and only while it is
        // showing.
        if (_diagramMode)
        {
            RebuildDiagram();
        }
    }

    /// <summary>Validates the working pipeline before it is allowed to save.</summary>
    private static string Validate(PipelineDto p)
    {
        // Checks run in a fixed order and only the first problem found is returned; null means the
        // pipeline may save.
        if (string.IsNullOrWhiteSpace(p.Name))
        {
            return "The pipeline needs a name.";
        }
        if (p.Stages.Count == 0)
        {
            return "Add at least one stage.";
        }
        if (p.Stages.Any(s => string.IsNullOrWhiteSpace(s.Name)))
        {
            return "Every stage needs a name.";
        }

        // Names are compared trimmed and case-insensitive, so "Won" and " won " collide.
        var dupes = p.Stages.GroupBy(s => s.Name.Trim(), StringComparer.OrdinalIgnoreCase)
            .FirstOrDefault(g => g.Count() > 1);
        if (dupes is not null)
        {
            return $"Two stages are named \"{dupes.Key}\". Stage names must be different.";
        }

        // Values below 0 or above 100 fail, while 0 and 100 themselves pass.
        var badProb = p.Stages.FirstOrDefault(s => s.Probability is < 0 or > 100);
        if (badProb is not null)
        {
            return $"Stage \"{badProb.Name}\": probability must be between 0 and 100.";
        }

        for (int i = 0; i < p.Transitions.Count; i++)
        {
            var r = p.Transitions[i];
            // Unnamed rules are labelled by their 1-based position, for example "Rule 3".
            string label = string.IsNullOrWhiteSpace(r.Name) ? $"Rule {i + 1}" : $"Rule \"{r.Name}\"";

            // A ToStageId of 0 means no target stage has been chosen yet.
            if (r.ToStageId == 0)
            {
                return $"{label}: choose the stage it moves to.";
            }
            if (r.FromStageId == r.ToStageId)
            {
                return $"{label}: From and To cannot be the same stage.";
            }

            // Schedule and appointment triggers only run on a pipeline that tracks appointments.
            switch (r.TriggerType)
            {
                // In this switch, continue accepts the rule and moves to the next one, while break
                // sends schedule and appointment triggers on to the subject check; any other
                // trigger type is accepted unchecked.
                case PipelineTriggerTypeEnum.TimeInStage:
                    // Either value alone is enough. Days "0" with hours "2" passes, but "0" with a
                    // blank fails, since zero is not positive.
                    if (PositiveInt(r.TriggerConfig, "days") ||
                        PositiveInt(r.TriggerConfig, "hours"))
                    {
                        continue;
                    }
                    return $"{label}: Time in stage needs days or hours (open its settings).";

                case PipelineTriggerTypeEnum.ExternalStatus:
                    // A missing key yields null from GetValueOrDefault, which counts as blank.
                    if (!string.IsNullOrWhiteSpace(r.TriggerConfig.GetValueOrDefault("provider")) &&
                        !string.IsNullOrWhiteSpace(r.TriggerConfig.GetValueOrDefault("status")))
                    {
                        continue;
                    }
                    return $"{label}: External status needs a provider and a status (open its settings).";

                case PipelineTriggerTypeEnum.Schedule:
                case PipelineTriggerTypeEnum.AppointmentCompleted:
                case PipelineTriggerTypeEnum.AppointmentNoShow:
                    break;

                default:
                    continue;
            }

            if (p.Subject != PipelineSubjectEnum.Activity)
            {
                return $"{label}: this trigger is for a pipeline that tracks appointments.";
            }

            // Appointment-completed and no-show rules need nothing beyond the subject check.
            if (r.TriggerType == PipelineTriggerTypeEnum.Schedule)
            {
                string problem = ScheduleProblem(r.TriggerConfig);
                if (problem is not null)
                {
                    return $"{label}: {problem}";
                }
            }
        }

        return null;
    }

    /// <summary>
    /// What is wrong with a schedule rule's configuration, or null when it can run. Days before with a time of
    /// day, or hours after, is required; quiet hours are optional but must be valid times when given.
    /// </summary>
    internal static string ScheduleProblem(Dictionary<string, string> config)
    {
        // Days count only with a valid time of day. For example, daysBefore "1" with at "17:00" is
        // a day rule; daysBefore "0" is allowed.
        bool hasDays = Whole("daysBefore") && Clock("at");
        bool hasHours = Whole("hoursAfter");
        // Checked before the both-or-neither tests, so a bad time such as "5pm" gets the specific
        // time message rather than "it needs days before".
        if (Given("at") && !Clock("at"))
        {
            return "the time of day is hours and minutes, like 17:00.";
        }
        if (hasDays && hasHours)
        {
            return "choose days before with a time of day, or hours after, not both.";
        }
        if (!hasDays && !hasHours)
        {
            return "it needs days before with a time of day, or hours after.";
        }

        // Each quiet-hours value is checked on its own, so one may be given without the other.
        foreach (string key in new[] { "quietFrom", "quietTo" })
        {
            if (Given(key) && !Clock(key))
            {
                return "quiet hours are hours and minutes, like 21:00.";
            }
        }
        return null;

        // Accepts zero, unlike PositiveInt; invariant culture keeps parsing the same in every
        // locale.
        bool Whole(string key) =>
            int.TryParse(config.GetValueOrDefault(key), System.Globalization.NumberStyles.Integer,
                System.Globalization.CultureInfo.InvariantCulture, out int value) && value >= 0;

        // Exact "H:mm" wants hours, a colon and two-digit minutes, so "17:5" and "17:00:00" are
        // rejected.
        bool Clock(string key) =>
            TimeOnly.TryParseExact(config.GetValueOrDefault(key), "H:mm",
                System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _);

        bool Given(string key) => !string.IsNullOrWhiteSpace(config.GetValueOrDefault(key));
    }

    /// <summary>
    /// Used for Time in stage settings, where zero days or hours is not a valid setting.
    /// </summary>
    private static bool PositiveInt(Dictionary<string, string> config, string key) =>
        int.TryParse(config.GetValueOrDefault(key), System.Globalization.NumberStyles.Integer,
            System.Globalization.CultureInfo.InvariantCulture, out int value) && value > 0;

    // ------------------------------------------------------------------ save / cancel / delete

    private async void OnSaveRequested(object sender, EventArgs e)
    {
        if (_current is null)
        {
            return;
        }
        Collect();
        // The pipeline is validated again at save time against freshly collected values.
        string problem = Validate(_current);
        if (problem is not null)
        {
            ShowError(problem, InfoBarSeverity.Warning, "Fix before saving");
            return;
        }

        foreach (var s in _current.Stages)
        {
            // Names are trimmed only at save; Validate already compared trimmed names, so trimming
            // cannot create a duplicate.
            s.Name = s.Name.Trim();
        }
        // Makes each sort order match the current list position before sending.
        Renumber();

        MasterDetail.SetBusy(true);
        try
        {
            var saved = await _client.GaltaroTenant.Pipelines.SaveAsync(_current);
            // The server result replaces the working copy, so an assigned id carries into the
            // form.
            _current = saved;
            await LoadListAsync(saved.Id);
            // If the list selection after reloading is not the saved pipeline, the form is
            // refilled directly so it still shows the saved result.
            if (SelectedListPipeline?.Id != saved.Id)
            {
                Populate();
            }
        }
        catch (Exception ex)
        {
            // `_current` keeps the unsaved edits, so the user can retry.
            ShowError(ex.Message, InfoBarSeverity.Error, "Could not save");
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private void OnCancelRequested(object sender, EventArgs e)
    {
        var list = SelectedListPipeline;
        if (list is not null)
        {
            // A clone is used so form edits do not change the list's own object; it round-trips
            // through the same JSON context as Signature.
            _current = Clone(list);
            Populate();
        }
        else
        {
            // With no list entry to return to, such as an unsaved new pipeline, the edit is
            // dropped and the detail pane closed.
            _current = null;
            MasterDetail.ShowDetail(false);
            MasterDetail.SetHasSelection(false);
        }
    }

    private async void OnDeleteRequested(object sender, EventArgs e)
    {
        // A pipeline without a positive id has no server record to delete.
        if (_current is null || _current.Id <= 0)
        {
            return;
        }

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.Pipelines.DeleteAsync(_current.Id);
            _current = null;
            MasterDetail.ShowDetail(false);
            MasterDetail.SetHasSelection(false);
            await LoadListAsync(null);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message, InfoBarSeverity.Error, "Could not delete");
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    // ------------------------------------------------------------------ helpers

    private static string Signature(PipelineDto dto) =>
        JsonSerializer.Serialize(dto, Galtaro.Api.Client.Serialization.PipelinesJsonContext.Default.PipelineDto);

    /// <summary>
    /// A deep copy made by serialising and then deserialising with the same source-generated
    /// context.
    /// </summary>
    private static PipelineDto Clone(PipelineDto dto) =>
        JsonSerializer.Deserialize(Signature(dto),
            Galtaro.Api.Client.Serialization.PipelinesJsonContext.Default.PipelineDto);

    /// <summary>
    /// One bar serves both validation warnings and save or delete errors, so severity and title are
    /// set each time.
    /// </summary>
    private void ShowError(string message, InfoBarSeverity severity, string title)
    {
        ErrorBar.Severity = severity;
        ErrorBar.Title = title;
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    private void ShowNotice(string message)
    {
        NoticeBar.Message = message;
        NoticeBar.IsOpen = true;
    }

    /// <summary>Refreshes everything per-row from <c>_current</c> for the view that is showing.</summary>
    private void RebuildAll()
    {
        if (_current is null)
        {
            return;
        }
        // Only the showing view's containers are filled; the other view's are cleared so stale
        // rows or shapes do not linger.
        if (_diagramMode)
        {
            StagesPanel.Children.Clear();
            RulesPanel.Children.Clear();
            RebuildDiagram();
            RebuildProps();
        }
        else
        {
            DiagramCanvas.Children.Clear();
            PropsPanel.Children.Clear();
            BuildStageRows();
            BuildRuleRows();
        }
        // A rule must point to a stage, so adding rules waits until at least one stage exists.
        AddRuleButton.IsEnabled = _current.Stages.Count > 0;
    }

    private void FormToggle_Click(object sender, RoutedEventArgs e) => SetView(false);

    private void DiagramToggle_Click(object sender, RoutedEventArgs e) => SetView(true);

    private void SetView(bool diagram)
    {
        // The toggles are updated before the early return, so clicking the active toggle leaves it
        // checked.
        FormToggle.IsChecked = !diagram;
        DiagramToggle.IsChecked = diagram;
        if (_diagramMode == diagram)
        {
            return;
        }

        _diagramMode = diagram;
        FormView.Visibility = diagram ? Visibility.Collapsed : Visibility.Visible;
        DiagramView.Visibility = diagram ? Visibility.Visible : Visibility.Collapsed;
        // A pending removal, an open notice and an unfinished connection belong to the view being
        // left.
        _pendingRemoveStage = null;
        NoticeBar.IsOpen = false;
        CancelConnect();
        RebuildAll();
    }

    /// <summary>
    /// Resource lookup is passed to the opportunity UI helper.
    /// </summary>
    private static T Res<T>(string key) =>
        Galtaro.Shell.Presentation.Opportunities.OpportunityUi.Res<T>(key);

    /// <summary>
    /// Uses the application's resource under this key when it is a brush; otherwise it builds an
    /// opaque brush from the given RGB values.
    /// </summary>
    private static Microsoft.UI.Xaml.Media.Brush ThemeBrush(string key, byte r, byte g, byte b)
    {
        if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out var value) &&
            value is Microsoft.UI.Xaml.Media.Brush brush)
        {
            return brush;
        }

        return new Microsoft.UI.Xaml.Media.SolidColorBrush(
            Windows.UI.Color.FromArgb(255, r, g, b));
    }
    /// <summary>
    /// Blank stage names show a placeholder, and other names are shown trimmed.
    /// </summary>
    private static string StageLabel(PipelineStageDto stage) =>
        !string.IsNullOrWhiteSpace(stage.Name) ? stage.Name.Trim() : "(unnamed stage)";
}
