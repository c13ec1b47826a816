/*
 * Builds the editor for one pipeline automation rule and the flyout that holds its trigger
 * settings. Every control's handler writes straight into the PipelineTransitionDto it was given,
 * so edits change the rule in place. BuildRuleEditor lays the controls out as a labeled column in
 * compact mode or as one ten-column grid row otherwise, and uses BuildToCombo for the destination
 * stage. The settings flyout rebuilds its content through BuildRuleSettings each time it opens.
 * That method switches on the trigger type to add editors over rule.TriggerConfig, then lists the
 * rule's conditions. All of this expects _current to be set, and it reads _pipelines for
 * hand-offs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.UI;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    /// <summary>One automation: when to, move to.</summary>
    FrameworkElement BuildRuleEditor(PipelineTransitionDto rule, int index, bool compact)
    {
        var name = new TextBox { Text = rule.Name ?? string.Empty, PlaceholderText = "Rule name (optional)", MaxLength = 100, Style = Res<Style>("GaltaroFieldTextBoxStyle") };
        // A blank or whitespace-only name is stored as null; anything else is stored trimmed,
        // while the box keeps showing the untrimmed text.
        name.TextChanged += (_, _) => rule.Name = string.IsNullOrWhiteSpace(name.Text) ? null : name.Text.Trim();

        // FROM: any stage of this pipeline, or one named stage.
        var stageChoices = new List<Choice> { new("Any stage", null) };
        // Each stage's Id becomes the choice value. The leading "Any stage" choice carries null,
        // so picking it clears FromStageId.
        stageChoices.AddRange(_current!.Stages.Select(s => new Choice(StageLabel(s), s.Id)));
        // The value is cast with as int?, so the null of "Any stage" passes through as null
        // instead of throwing.
        var from = ChoiceCombo(stageChoices, rule.FromStageId, id => rule.FromStageId = id as int?);
        ToolTipService.SetToolTip(from, "The stage the opportunity must be in. \"Any stage\" matches every stage of this pipeline.");

        var allow = new CheckBox { Content = "Allow by hand", MinWidth = 0, VerticalAlignment = VerticalAlignment.Bottom };
        ToolTipService.SetToolTip(allow, "People may also make this move themselves (on the board or the customer's card).");

        // The trigger's settings open in a flyout.
        var settings = new Button { VerticalAlignment = VerticalAlignment.Bottom };
        ToolTipService.SetToolTip(settings, "The trigger's settings and extra conditions.");

        // The button content is a summary computed from the whole rule, so it is recomputed after
        // any change to the trigger or its settings.
        void SyncSettings() => settings.Content = RuleSettingsSummary(rule);

        // Re-read after a trigger change so the checkbox shows whatever AllowManual then holds.
        void SyncAllow() => allow.IsChecked = rule.AllowManual;

        SyncAllow();
        SyncSettings();
        // Click fires only on user clicks, not when SyncAllow sets IsChecked in code, so
        // refreshing the box never writes back to the rule.
        allow.Click += (_, _) => rule.AllowManual = allow.IsChecked == true;

        // Form and PastDue are left out of the choices; every other enum value is offered, in enum
        // order.
        var triggers = Enum.GetValues<PipelineTriggerTypeEnum>().Where(t => t != PipelineTriggerTypeEnum.Form).Where(t => t != PipelineTriggerTypeEnum.PastDue)
            .Select(t => new Choice(OpportunityUi.TriggerWords(t), t)).ToList();
        var when = ChoiceCombo(triggers, rule.TriggerType, t =>
        {
            // Every trigger choice carries a non-null enum value, so the null-forgiving cast
            // cannot meet null here.
            rule.TriggerType = (PipelineTriggerTypeEnum)t!;
            SyncAllow();
            SyncSettings();
        });
        // The compact editor shows one rule at a time and gets a fixed id; grid rows add their
        // index so ids stay distinct across rows.
        AutomationProperties.SetAutomationId(when, compact ? "PipeSelRuleTrigger" : $"PipeRuleTrigger_{index}");

        var to = BuildToCombo(rule);

        var active = new CheckBox { Content = "Active", MinWidth = 0, IsChecked = rule.IsActive, VerticalAlignment = VerticalAlignment.Bottom };
        active.Click += (_, _) => rule.IsActive = active.IsChecked == true;

        {
            var settingsHost = new StackPanel { Spacing = 8 };
            settingsHost.Width = 360;
            // The ScrollViewer caps the flyout at 520 pixels high, so long settings lists scroll.
            var flyout = new Flyout { Content = new ScrollViewer { Content = settingsHost, MaxHeight = 520, VerticalScrollBarVisibility = ScrollBarVisibility.Auto } };
            // Rebuilding on every opening means the content always matches the current trigger
            // type. Passing SyncSettings as the change callback keeps the button's summary up to
            // date while the user edits.
            flyout.Opening += (_, _) => BuildRuleSettings(settingsHost, rule, SyncSettings);
            settings.Flyout = flyout;


            // Phone: a column, with labels. On a desktop: the single row of the grid.
            if (compact)
            {
                // Headers are only set in compact mode; the grid row uses placeholders instead.
                name.Header = "Name"; from.Header = "From"; when.Header = "When"; to.Header = "To";
                var rulePanel = new StackPanel { Spacing = 8 };
                rulePanel.Children.Add(new TextBlock { Text = "Rule", Style = Res<Style>("GaltaroSectionHeaderTextStyle") });
                rulePanel.Children.Add(name);
                rulePanel.Children.Add(from);
                rulePanel.Children.Add(when);
                rulePanel.Children.Add(to);
                rulePanel.Children.Add(allow);
                rulePanel.Children.Add(active);
                settings.HorizontalAlignment = HorizontalAlignment.Stretch;
                rulePanel.Children.Add(settings);
                // The index is zero-based, so the first of three rules reads "Rule 1 of 3".
                rulePanel.Children.Add(Caption($"Rule {index + 1} of {_current.Transitions.Count}. The first matching rule wins; reorder rules in the Form view."));
                var remove = new Button { Content = "Remove rule", HorizontalAlignment = HorizontalAlignment.Stretch };
                AutomationProperties.SetAutomationId(remove, "PipeSelRemove");
                remove.Click += (_, _) => RemoveRule(_current.Transitions, rule);
                rulePanel.Children.Add(remove);
                return rulePanel;
            }

            // Ten columns, one per control placed below at indexes 0 to 9. Name, From and When are
            // fixed widths, and the To column takes the remaining space but never less than 180.
            var grid = new Grid { ColumnSpacing = 6 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(170) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(160) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(170) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 180 });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var up = IconButton("\uE70E", "Check earlier");
            // The first rule cannot move earlier and the last cannot move later. With three rules,
            // index 2 gives 2 < 2, which is false, so Down is disabled.
            up.IsEnabled = index > 0;
            // Move gets -1 or +1 as the offset within _current.Transitions; order matters because
            // the first matching rule wins.
            up.Click += (_, _) => Move(_current.Transitions, rule, -1);
            var down = IconButton("\uE70D", "Check later");
            down.IsEnabled = index < _current.Transitions.Count - 1;
            down.Click += (_, _) => Move(_current.Transitions, rule, +1);
            var removeIcon = IconButton("\uE74D", "Remove this rule");
            removeIcon.Click += (_, _) => RemoveRule(_current.Transitions, rule);

            // Placeholders, not headers, in the grid row.
            from.PlaceholderText = "From"; to.PlaceholderText = "To";
            Place(grid, up, 0); Place(grid, down, 1); Place(grid, name, 2);
            Place(grid, from, 3); Place(grid, when, 4); Place(grid, to, 5);
            Place(grid, allow, 6); Place(grid, active, 7); Place(grid, settings, 8); Place(grid, removeIcon, 9);
            return grid;
        }
    }
    /// <summary>The stage a rule moves to: one of this pipeline's, or - with 'Hand off to another pipeline' -
    /// any other pipeline's.</summary>
    ComboBox BuildToCombo(PipelineTransitionDto rule)
    {
        var to = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, Style = Res<Style>("GaltaroFieldComboBoxStyle") };
        ComboBoxItem? selected = null;

        void Add(string label, int stageId)
        {
            // The stage id is boxed as a long in Tag. The selection handler only accepts long
            // tags, so the separator item, which has no tag, is ignored.
            var item = new ComboBoxItem { Content = label, Tag = (long)stageId };
            to.Items.Add(item);
            // If more than one item carries the rule's target id, the last one added becomes the
            // selection.
            if (stageId == rule.ToStageId)
            {
                selected = item;
            }
        }

        // The current pipeline's stages are listed in the order the list holds them, while other
        // pipelines' stages are sorted by SortOrder below.
        foreach (var s in _current!.Stages)
        {
            Add(StageLabel(s), s.Id);
        }

        var otherPipelines = _pipelines.Where(p => p.Id != _current.Id).ToList();
        if (otherPipelines.Count > 0)
        {
            // This disabled item is only a visual divider; it has no Tag and cannot be chosen.
            to.Items.Add(new ComboBoxItem { Content = "——  Hand off to another pipeline  ——", IsEnabled = false });
            foreach (var p in otherPipelines)
            {
                foreach (var s in p.Stages.OrderBy(s => s.SortOrder))
                {
                    Add($"Other pipeline ▸ {p.Name} / {s.Name}", s.Id);
                }
            }
        }

        // A saved target that matches none of the listed stages still gets an item, so the rule's
        // existing destination stays visible and selected. A ToStageId of 0 means no destination,
        // so nothing is added or selected.
        if (selected is null && rule.ToStageId != 0)
        {
            Add(TargetLabel(rule), rule.ToStageId);
        }

        // The selection is set before the handler is attached, so the initial selection never
        // writes back to the rule.
        to.SelectedItem = selected;
        to.SelectionChanged += (_, _) =>
        {
            if (to.SelectedItem is ComboBoxItem item && item.Tag is long id)
            {
                // Tags are stored as long, so the id is narrowed back to int for the DTO.
                rule.ToStageId = (int)id;
            }
        };
        return to;
    }

    /// <summary>The label of a rule's destination, which may sit in another pipeline.</summary>
    string TargetLabel(PipelineTransitionDto rule)
    {
        // Only pipelines other than the current one are searched. If _current is null, the
        // comparison is always unequal, so every pipeline is searched.
        foreach (var p in _pipelines)
        {
            if (p.Id != (_current?.Id))
            {
                var s = p.Stages.FirstOrDefault(s => s.Id == rule.ToStageId);
                if (s is not null)
                {
                    return $"{p.Name} / {s.Name}";
                }
            }
        }

        // Falls back to names carried on the rule itself. Stage 42 with no stage name gives "Stage
        // #42"; a stage name "Won" with no pipeline name gives "Other pipeline / Won".
        return string.IsNullOrWhiteSpace(rule.ToStageName) ? $"Stage #{rule.ToStageId}" : $"{rule.ToPipelineName ?? "Other pipeline"} / {rule.ToStageName}";
    }

    void AddCreateIfNone(StackPanel host, Dictionary<string, string> cfg, Action changed, string help)
    {
        // The box is checked only when the stored value equals "true", ignoring case; a missing
        // key or any other value leaves it unchecked.
        var create = new CheckBox { Content = "Create an opportunity if the customer has none", MinWidth = 0, IsChecked = string.Equals(cfg.GetValueOrDefault("createIfNone"), "true", StringComparison.OrdinalIgnoreCase) };
        AutomationProperties.SetAutomationId(create, "PipeRuleCreateIfNone");
        // Unchecking passes null instead of "false" to SetCfg. The changed callback then refreshes
        // the rule's summary.
        create.Click += (_, _) => { SetCfg(cfg, "createIfNone", create.IsChecked == true ? "true" : null); changed(); };
        host.Children.Add(create);
        host.Children.Add(Caption(help));
    }

    void BuildRuleSettings(StackPanel host, PipelineTransitionDto rule, Action changed)
    {
        // This runs on every flyout opening, so the old controls are cleared first; otherwise each
        // opening would add another copy.
        host.Children.Clear();
        // The editors below read and write this dictionary directly, so edits land in the rule's
        // own TriggerConfig.
        var cfg = rule.TriggerConfig;
        host.Children.Add(new TextBlock { Text = "When: " + OpportunityUi.TriggerWords(rule.TriggerType), FontWeight = FontWeights.SemiBold });
        switch (rule.TriggerType)
        {
            case PipelineTriggerTypeEnum.Manual: host.Children.Add(Caption("No settings: someone moves the opportunity by hand.")); break;
            case PipelineTriggerTypeEnum.QueueOutcome: host.Children.Add(CfgQueueOutcome(cfg, changed)); break;
            case PipelineTriggerTypeEnum.Work:
                host.Children.Add(CfgLookup(cfg, "orderTypeId", "Order type", _orderTypes, true, changed));
                // The create-if-none option is offered only when TracksAppointments is false.
                if (!TracksAppointments)
                {
                    AddCreateIfNone(host, cfg, changed, "When the order moves no opportunity and the customer has none open in this pipeline, one is created in this rule's To stage, linked to the order, and that stage's steps run.");
                }

                break;
            case PipelineTriggerTypeEnum.JobTicketPaid: host.Children.Add(CfgTri(cfg, "paidInFull", "Paid in full", changed)); break;
            case PipelineTriggerTypeEnum.FormSubmitted: host.Children.Add(CfgInt(cfg, "templateId", "Template id (blank = any)", changed, 1, allowEmpty: false)); break;
            case PipelineTriggerTypeEnum.AppointmentChanged:
                host.Children.Add(CfgTri(cfg, "complete", "Appointment complete", changed));
                host.Children.Add(CfgTri(cfg, "cancelled", "Appointment canceled", changed));
                host.Children.Add(CfgTri(cfg, "confirmed", "Appointment confirmed", changed));
                host.Children.Add(CfgText(cfg, "status", "Status name (exact, optional)", changed));
                host.Children.Add(CfgText(cfg, "category", "Event category name (exact, optional)", changed));
                host.Children.Add(CfgLookup(cfg, "eventTypeId", "Event type", _eventTypes, true, changed));
                if (!TracksAppointments)
                {
                    AddCreateIfNone(host, cfg, changed, "When the appointment moves no opportunity and its contact has none open in this pipeline, one is created in this rule's To stage, named for the appointment, linked to it, and that stage's steps run. Appointments with no contact (Holiday, Sick Day) never start one.");
                }

                break;
            case PipelineTriggerTypeEnum.Duration:
            {
                var warning = new TextBlock { Text = "Enter days or hours (more than 0).", Foreground = ThemeBrush("SystemFillColorCriticalBrush", 0xC4, 0x2B, 0x1C), TextWrapping = TextWrapping.Wrap };
                // The warning hides only when the days and hours read from the config give a total
                // above zero.
                Action validate = () => warning.Visibility = StageDurationTrigger.ReadHours(cfg) > 0 ? Visibility.Collapsed : Visibility.Visible;
                // Validation runs before changed, so the warning and the summary both reflect the
                // same edit.
                Action edited = () => { validate(); changed(); };
                host.Children.Add(CfgInt(cfg, "days", "Days in the stage", edited, 0, allowEmpty: true));
                host.Children.Add(CfgInt(cfg, "hours", "Hours in the stage", edited, 0, allowEmpty: true));
                host.Children.Add(warning);
                // Validating once at build time shows the warning as soon as the flyout opens on
                // an empty or zero setting.
                validate();
                break;
            }
            case PipelineTriggerTypeEnum.NextDateDue: host.Children.Add(Caption("No settings: the next service date of every maintenance linked to the opportunity has moved on.")); break;
            case PipelineTriggerTypeEnum.DateApproaching:
            {
                var warning = new TextBlock { Foreground = ThemeBrush("SystemFillColorCriticalBrush", 0xC4, 0x2B, 0x1C), TextWrapping = TextWrapping.Wrap };

                void UpdateDateApproachingWarning()
                {
                    // ScheduleProblem returns null when the schedule is usable; otherwise its text
                    // is shown.
                    var problem = ScheduleProblem(cfg);
                    warning.Text = problem ?? string.Empty;
                    warning.Visibility = problem is null ? Visibility.Collapsed : Visibility.Visible;
                }

                Action edited = () => { UpdateDateApproachingWarning(); changed(); };
                // The Start choice stores null and End stores "end".
                host.Children.Add(CfgChoice(cfg, "anchor", "Measured from the appointment's", new[] { new Choice("Start", null), new Choice("End", "end") }, edited));
                host.Children.Add(Caption("Either: this many days before, at a time of day (a reminder)."));
                host.Children.Add(CfgInt(cfg, "daysBefore", "Days before", edited, 0, allowEmpty: false));
                host.Children.Add(CfgText(cfg, "at", "At (24-hour time, like 17:00)", edited));
                host.Children.Add(Caption("Or: this many hours after (a follow-up)."));
                host.Children.Add(CfgInt(cfg, "hoursAfter", "Hours after", edited, 0, allowEmpty: false));
                host.Children.Add(warning);
                host.Children.Add(CfgText(cfg, "quietFrom", "Quiet hours from (blank = 21:00)", edited));
                host.Children.Add(CfgText(cfg, "quietTo", "Quiet hours to (blank = 08:00)", edited));
                host.Children.Add(CfgInt(cfg, "minHoursBefore", "Not within this many hours of the start (blank = 2)", edited, 0, allowEmpty: false));
                host.Children.Add(CfgText(cfg, "query", "Which appointments (query; blank = the pipeline's entry query)", edited));
                host.Children.Add(Caption("Checked every 15 minutes in your time zone. Nothing fires in quiet hours; a rule that came due in them fires when they end. Set both quiet times the same for no quiet hours."));
                // Run once so an existing problem is shown as soon as the flyout opens.
                UpdateDateApproachingWarning();
                break;
            }
            case PipelineTriggerTypeEnum.Arrived: host.Children.Add(Caption("No settings: the appointment was moved to another time. Use it to return a reminded item to its waiting stage, so the new time is reminded too.")); break;
            case PipelineTriggerTypeEnum.JobTicket: host.Children.Add(Caption("No settings: the tech started the appointment (On the way… on the Scheduler) and its message may go: at once, or after the hold or added time.")); break;
            case PipelineTriggerTypeEnum.NextBatteryStressTestDateDue: host.Children.Add(Caption("No settings: every battery plan linked to the opportunity has been renewed.")); break;
            case PipelineTriggerTypeEnum.BatteryAlertCreated:
                host.Children.Add(CfgText(cfg, "provider", "Provider (required)", changed));
                host.Children.Add(CfgText(cfg, "status", "Status (required)", changed));
                break;
        }

        // CONDITIONS: all must hold.
        host.Children.Add(new TextBlock { Text = "Conditions", Margin = new Thickness(0, 6, 0, 0), FontWeight = FontWeights.SemiBold });
        host.Children.Add(Caption("Optional. All must hold for the rule to match."));
        var conditions = new StackPanel { Spacing = 4 };
        host.Children.Add(conditions);
        // Declared first and assigned after, so the remove callbacks inside the lambda can call
        // draw again.
        Action draw = null!;
        draw = () =>
        {
            conditions.Children.Clear();
            for (var i = 0; i < rule.Conditions.Count; i++)
            {
                // Copies the loop variable so each row's callback keeps its own position instead
                // of the final loop value.
                var index = i;
                // Removal goes by position. draw then rebuilds every row, so the remaining rows
                // get fresh indexes that match the list again.
                conditions.Children.Add(new PipelineConditionRow(rule.Conditions[i], this, () => { rule.Conditions.RemoveAt(index); draw(); changed(); }));
            }
        };
        draw();
        var add = new Button { Content = "Add condition" };
        // The new condition starts empty, and redrawing gives it a row at the end of the list.
        add.Click += (_, _) => { rule.Conditions.Add(new PipelineConditionDto()); draw(); };
        host.Children.Add(add);
    }
}
