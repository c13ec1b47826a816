// The drop-down entry (Choice), the time-in-stage reading (StageDurationTrigger), a rule's condition row, the
// settings caption, the forms of CfgInt / CfgLookup / RemoveRule / Move the rule editor and the action cards call,
// the Corkboard pin's text boxes, the stage actions editor and the lookups the editor's choices come from.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

/// <summary>One entry of a drop-down: the words shown and the value stored (null for "any" or "none").</summary>
public sealed record Choice(string Label, object? Value)
{
    public override string ToString() => Label;
}

/// <summary>The time-in-stage (Duration) trigger's settings.</summary>
public static class StageDurationTrigger
{
    /// <summary>The rule's days and hours together, in hours; a blank or unreadable value counts as none.</summary>
    public static int ReadHours(Dictionary<string, string> cfg) => (Read(cfg, "days") * 24) + Read(cfg, "hours");

    private static int Read(Dictionary<string, string> cfg, string key) =>
        int.TryParse(cfg.GetValueOrDefault(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out var n) && n > 0 ? n : 0;
}

public sealed partial class PipelinesAdminControl
{
    /// <summary>The sizes the timeline is laid out with (the layout's own defaults).</summary>
    private static readonly TimelineMetrics Metrics = new();

    /// <summary>The z-index the stage tags are drawn at.</summary>
    private static class Layer
    {
        /// <summary>Above the band, the edges and their labels' lines, below the decision diamonds (4) and the stage cards (10).</summary>
        public const int Below = 3;
    }

    /// <summary>"1 field", "3 fields".</summary>
    private static string Plural(int count, string word) => count == 1 ? $"1 {word}" : $"{count} {word}s";

    /// <summary>The caption of a rule's settings button: how many settings and conditions it carries.</summary>
    private static string RuleSettingsSummary(PipelineTransitionDto rule)
    {
        var parts = new List<string>();
        if (rule.TriggerConfig.Count > 0)
        {
            parts.Add(Plural(rule.TriggerConfig.Count, "setting"));
        }

        if (rule.Conditions.Count > 0)
        {
            parts.Add(Plural(rule.Conditions.Count, "condition"));
        }

        return parts.Count == 0 ? "Settings" : $"Settings: {string.Join(", ", parts)}";
    }

    /// <summary>
    /// The form the rule settings and the action cards call: <paramref name="min"/> is the lowest value the box takes;
    /// with <paramref name="allowEmpty"/> a zero counts as blank and drops the key (days or hours of a time in stage).
    /// Every caller passes <paramref name="allowGuid"/> false: the value is a whole number.
    /// </summary>
    private static NumberBox CfgInt(Dictionary<string, string> cfg, string key, string header, Action changed,
        double min, bool allowEmpty = false, bool allowGuid = false)
        => CfgInt(cfg, key, header, changed, minimum: min, blankZero: allowEmpty);

    /// <summary>
    /// The form the action cards call, naming whether a value must be picked; a lookup that is not required offers
    /// "(any)". The rule settings call the other form with its optional flag by position.
    /// </summary>
    private FrameworkElement CfgLookup(Dictionary<string, string> cfg, string key, string header,
        IReadOnlyList<Choice> options, bool required, Action changed)
        => CfgLookup(cfg, key, header, options.ToList(), !required, changed);

    /// <summary>Removes a rule from the list the rule editor shows it in.</summary>
    private void RemoveRule(List<PipelineTransitionDto> rules, PipelineTransitionDto rule)
    {
        rules.Remove(rule);
        if (ReferenceEquals(_selRule, rule))
        {
            _selRule = null;
        }

        AfterStructureChanged();
    }

    /// <summary>Moves a rule earlier or later in its list; past either end nothing moves.</summary>
    private void Move(List<PipelineTransitionDto> rules, PipelineTransitionDto rule, int delta)
    {
        var from = rules.IndexOf(rule);
        var to = from + delta;
        if (from < 0 || to < 0 || to >= rules.Count)
        {
            return;
        }

        rules.RemoveAt(from);
        rules.Insert(to, rule);
        AfterStructureChanged();
    }

    /// <summary>A text box over one of the Corkboard pin's config keys; the placeholder shows an example.</summary>
    private TextBox PinText(Dictionary<string, string> cfg, string key, string header, string placeholder,
        int maxLength, string automationId, bool multiline = false)
    {
        var box = new TextBox
        {
            Header = header,
            PlaceholderText = placeholder,
            MaxLength = maxLength,
            Text = cfg.GetValueOrDefault(key) ?? string.Empty,
            AcceptsReturn = multiline,
            TextWrapping = multiline ? TextWrapping.Wrap : TextWrapping.NoWrap,
            Style = Res<Style>("GaltaroFieldTextBoxStyle"),
        };
        AutomationProperties.SetAutomationId(box, automationId);
        box.TextChanged += (_, _) =>
        {
            SetCfg(cfg, key, box.Text);
            MarkDirty();
        };
        return box;
    }

    /// <summary>The name of the entry a config key points at: the fallback when the key is blank, the bare id when the entry is gone.</summary>
    private static string Lookup(List<Choice> options, string key, string fallback, Dictionary<string, string> cfg)
        => CfgIntValue(cfg, key) is not { } id
            ? fallback
            : options.FirstOrDefault(o => Equals(o.Value, id))?.Label ?? $"#{id}";

    /// <summary>The actions summary as a sentence, for the full-width stage row.</summary>
    private static TextBlock StageDescribedContent(string text) =>
        new() { Text = text, TextWrapping = TextWrapping.Wrap };

    /// <summary>
    /// The stage's actions, one card each in the order they run (what it does, its settings, earlier / later /
    /// remove), and a picker that adds one. <paramref name="refresh"/> redraws the caption of the section.
    /// </summary>
    private void FillStageActions(StackPanel column, PipelineStageDto stage, Action refresh)
    {
        column.Children.Clear();
        var actions = stage.Actions.OrderBy(a => a.SortOrder).ToList();
        void Edited()
        {
            refresh();
            _refreshActionSummary?.Invoke();
            MarkDirty();
        }

        void Restructured()
        {
            for (var i = 0; i < stage.Actions.Count; i++)
            {
                stage.Actions[i].SortOrder = i;
            }

            FillStageActions(column, stage, refresh);
            refresh();
            _refreshActionSummary?.Invoke();
            OnContentEdited();
        }

        for (var index = 0; index < actions.Count; index++)
        {
            var action = actions[index];
            var card = new StackPanel { Spacing = 6 };
            var head = new Grid { ColumnSpacing = 4 };
            head.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            for (var c = 0; c < 3; c++)
            {
                head.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            }

            Place(head, new TextBlock
            {
                Text = OpportunityUi.ActionWords(action.ActionType),
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
                TextWrapping = TextWrapping.Wrap
            }, 0);
            var up = IconButton(GlyphUp, "Run earlier");
            up.IsEnabled = index > 0;
            var down = IconButton(GlyphDown, "Run later");
            down.IsEnabled = index < actions.Count - 1;
            var remove = IconButton(GlyphDelete, "Remove this action");
            AutomationProperties.SetAutomationId(remove, $"PipeActionRemove_{index}");
            up.Click += (_, _) => { stage.Actions.Remove(action); stage.Actions.Insert(actions.IndexOf(action) - 1, action); Restructured(); };
            down.Click += (_, _) => { stage.Actions.Remove(action); stage.Actions.Insert(actions.IndexOf(action) + 1, action); Restructured(); };
            remove.Click += (_, _) => { stage.Actions.Remove(action); Restructured(); };
            Place(head, up, 1);
            Place(head, down, 2);
            Place(head, remove, 3);
            card.Children.Add(head);
            AddActionSettings(card, action, Edited);
            column.Children.Add(new Border
            {
                Child = card,
                Padding = new Thickness(8),
                BorderThickness = new Thickness(1),
                CornerRadius = new CornerRadius(6),
                BorderBrush = ThemeBrush("CardStrokeColorDefaultBrush", 0xE5, 0xE5, 0xE5)
            });
        }

        var add = ChoiceCombo(
            Enum.GetValues<PipelineStageActionTypeEnum>().Distinct().Select(t => new Choice(OpportunityUi.ActionWords(t), t)).ToList(),
            null,
            t =>
            {
                // Queued: the picker is taken out of the panel when the cards are drawn again.
                _ = DispatcherQueue.TryEnqueue(() =>
                {
                    stage.Actions.Add(new PipelineStageActionDto { ActionType = (PipelineStageActionTypeEnum)t!, SortOrder = stage.Actions.Count });
                    Restructured();
                });
            });
        add.PlaceholderText = "Add an action…";
        AutomationProperties.SetAutomationId(add, "PipeAddAction");
        column.Children.Add(add);
    }

    /// <summary>The lists the rule settings and the action cards choose from; a list that fails to load stays empty.</summary>
    private async Task LoadLookupsAsync()
    {
        _messageTemplates = await TryLoad(async () => (await _client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync())
            .OrderBy(t => t.Name).Select(t => new Choice(t.IsActive ? t.Name : t.Name + " (inactive)", t.Id)).ToList());
        var queues = await TryLoad(async () => await _client.GaltaroTenant.ActionQueues.ListCatalogAsync() ?? []);
        _queues = queues.OrderBy(q => q.Name).Select(q => new Choice(q.Name, q.Id)).ToList();
        // An outcome id names the first call list that has it.
        _outcomeQueues = queues.SelectMany(q => q.Actions.SelectMany(a => a.Outcomes).Select(o => (o.Id, q.Name)))
            .GroupBy(o => o.Id).ToDictionary(g => g.Key, g => g.First().Name);
        _queueOutcomes = queues.OrderBy(q => q.Name)
            .Select(q => (Queue: new Choice(q.Name, q.Id), Outcomes: q.Actions.OrderBy(a => a.SortOrder)
                .SelectMany(a => a.Outcomes.OrderBy(o => o.SortOrder)).Select(o => new Choice(o.Name, o.Id))
                .DistinctBy(c => c.Value).ToList()))
            .Where(q => q.Outcomes.Count > 0).ToList();
        if (_cache is null)
        {
            return;
        }

        _eventPlans = await TryLoad(async () => (await _cache.EventPlans ?? []).OrderBy(p => p.Name).Select(p => new Choice(p.Name, p.Id)).ToList());
        _orderTypes = await TryLoad(async () => (await _cache.OrderTypes ?? []).OrderBy(t => t.SortOrder).ThenBy(t => t.Name).Select(t => new Choice(t.Name, t.Id)).ToList());
        _eventTypes = await TryLoad(async () => (await _cache.EventTypes ?? []).OrderBy(t => t.SortOrder).ThenBy(t => t.Name).Select(t => new Choice(t.Name, t.Id)).ToList());
        _entityTags = await TryLoad(async () => (await _cache.EntityTags ?? []).OrderBy(t => t.Name).Select(t => new Choice(t.Name, t.Id)).ToList());

        static async Task<List<T>> TryLoad<T>(Func<Task<List<T>>> load)
        {
            try
            {
                return await load();
            }
            catch (Exception)
            {
                return [];
            }
        }
    }

    /// <summary>One condition of a rule: the field, how it compares, the value, and a button that removes it.</summary>
    private sealed class PipelineConditionRow : Grid
    {
        private static readonly string[] Ops = ["=", "!=", ">", ">=", "<", "<="];

        public PipelineConditionRow(PipelineConditionDto condition, PipelinesAdminControl owner, Action remove)
        {
            ColumnSpacing = 4;
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(70) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // A stored field the list no longer offers (an opportunity_values key) stays as it is.
            var fields = OpportunityFields.All.Select(f => new Choice(OpportunityUi.FieldLabel(f), f)).ToList();
            if (!string.IsNullOrEmpty(condition.Field) && !OpportunityFields.All.Contains(condition.Field))
            {
                fields.Add(new Choice(condition.Field, condition.Field));
            }

            var field = owner.ChoiceCombo(fields, condition.Field, v => { condition.Field = v as string ?? string.Empty; owner.MarkDirty(); });
            field.PlaceholderText = "Field";
            var op = owner.ChoiceCombo(Ops.Select(o => new Choice(o, o)).ToList(), condition.Op, v => { condition.Op = v as string ?? "="; owner.MarkDirty(); });
            var value = new TextBox { Text = condition.Value ?? string.Empty, PlaceholderText = "Value", VerticalAlignment = VerticalAlignment.Bottom };
            value.TextChanged += (_, _) => { condition.Value = string.IsNullOrWhiteSpace(value.Text) ? null : value.Text.Trim(); owner.MarkDirty(); };
            var delete = IconButton(GlyphDelete, "Remove this condition");
            delete.Click += (_, _) => remove();
            Place(this, field, 0);
            Place(this, op, 1);
            Place(this, value, 2);
            Place(this, delete, 3);
        }
    }
}
