/*
 * Builds the editor controls for pipeline stages and transition rules, and applies structural
 * edits to the pipeline held in _current. The Cfg* helpers each bind one control to one key of a
 * rule's string config dictionary. They write back through SetCfg and then call a change callback,
 * while ChoiceCombo ignores selection changes while _loading is set. The stage and rule operations
 * change _current.Stages and _current.Transitions in place and then call AfterStructureChanged,
 * which resets pending state, renumbers, rebuilds and marks the control dirty. Rule rows remember
 * a signature of the stage list, so they are rebuilt only when stage ids, names or order change.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Numerics;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation;
using Windows.System;
using WinUI.TableView;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    public event EventHandler? CloseRequested;
    /// <summary>
    /// A drop-down over a list of choices. The value is the chosen item's Value;
    /// an unknown value shows no selection.
    /// </summary>
    private ComboBox ChoiceCombo(
        IReadOnlyList<Choice> choices,
        object? selected,
        Action<object?> onChanged
    )
    {
        var combo = new ComboBox
        {
            ItemsSource = choices,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Bottom,
            Style = Res<Style>("GaltaroFieldComboBoxStyle"),
        };
        // The selection is set before SelectionChanged is subscribed, so showing the stored value
        // never calls onChanged. Equals matches a null selected value to a choice whose Value is
        // null, such as an "Any" entry; a value with no match leaves the combo empty.
        combo.SelectedItem = choices.FirstOrDefault(c => Equals(c.Value, selected));
        combo.SelectionChanged += (_, _) =>
        {
            // A rebuild in progress (_loading) or a selection cleared to null writes nothing, so
            // filling or clearing the control cannot overwrite the config.
            if (_loading || combo.SelectedItem is not Choice choice)
            {
                return;
            }
            onChanged(choice.Value);
        };
        return combo;
    }
    private static Button IconButton(string glyph, string tooltip)
    {
        var button = new Button
        {
            Content = new FontIcon { Glyph = glyph, FontSize = 12 },
            Padding = new Thickness(8, 7, 8, 7),
            VerticalAlignment = VerticalAlignment.Bottom,
        };
        // The button shows only a glyph, so the tooltip text is also its accessible name.
        Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(button, tooltip);
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(button, tooltip);
        return button;
    }
    private static void Place(Grid grid, FrameworkElement element, int column)
    {
        Grid.SetColumn(element, column);
        grid.Children.Add(element);
    }

    private static TextBlock Caption(string text) =>
        new()
        {
            Text = text,
            Style = Res<Style>("GaltaroCaptionTextStyle"),
            TextWrapping = TextWrapping.Wrap,
        };

    /// <summary>Writes one optional value into the rule config, dropping the key when blank.</summary>
    private static void SetCfg(Dictionary<string, string> cfg, string key, string? value)
    {
        // A blank or whitespace value removes the key instead of storing an empty string, so a
        // missing key means unset or any. Other values are trimmed, so " 5 " is stored as "5".
        if (string.IsNullOrWhiteSpace(value))
        {
            cfg.Remove(key);
            return;
        }
        cfg[key] = value.Trim();
    }

    /// <summary>
    /// The value is parsed with the invariant culture; a missing key or non-integer text such as
    /// "abc" gives null rather than an error.
    /// </summary>
    private static int? CfgIntValue(Dictionary<string, string> cfg, string key) =>
        int.TryParse(
            cfg.GetValueOrDefault(key),
            NumberStyles.Integer,
            CultureInfo.InvariantCulture,
            out var number
        )
            ? number
            : null;

    /// <summary>A whole-number box over a config key.</summary>
    private static NumberBox CfgInt(
        Dictionary<string, string> cfg,
        string key,
        string header,
        Action changed,
        double minimum = 1,
        bool blankZero = false
    )
    {
        // A missing or unparseable value shows as NaN, which leaves the box empty. The
        // int.MaxValue maximum keeps the later cast to int in range.
        var box = new NumberBox
        {
            Header = header,
            Minimum = minimum,
            Maximum = int.MaxValue,
            SmallChange = 1,
            Value = CfgIntValue(cfg, key) ?? double.NaN,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        box.ValueChanged += (_, _) =>
        {
            // Clearing the box yields NaN, and with blankZero a value of 0 or less also counts as
            // blank, so the key is removed. Otherwise the value is cast to int, which truncates
            // toward zero: 3.7 is stored as "3".
            var blank = double.IsNaN(box.Value) || (blankZero && box.Value <= 0);
            SetCfg(
                cfg,
                key,
                blank ? null : ((int)box.Value).ToString(CultureInfo.InvariantCulture)
            );
            changed();
        };
        return box;
    }

    private TextBox CfgText(
        Dictionary<string, string> cfg,
        string key,
        string header,
        Action changed
    )
    {
        var box = new TextBox
        {
            Header = header,
            Text = cfg.GetValueOrDefault(key) ?? string.Empty,
            MaxLength = 100,
            Style = Res<Style>("GaltaroFieldTextBoxStyle"),
        };
        // Every edit writes the trimmed text straight into the config, and clearing the box
        // removes the key.
        box.TextChanged += (_, _) =>
        {
            SetCfg(cfg, key, box.Text);
            changed();
        };
        return box;
    }

    /// <summary>A true / false / any box over a config key.</summary>
    private ComboBox CfgTri(
        Dictionary<string, string> cfg,
        string key,
        string header,
        Action changed
    )
    {
        var value = cfg.GetValueOrDefault(key);
        // Stored booleans are matched without regard to case and normalised to "true" or "false",
        // so "TRUE" selects Yes; any other value, or no value, shows Any.
        string? current = string.Equals(value, "true", StringComparison.OrdinalIgnoreCase)
            ? "true"
            : string.Equals(value, "false", StringComparison.OrdinalIgnoreCase)
                ? "false"
                : null;
        var combo = ChoiceCombo(
            [
                new Choice("Any", null),
                new Choice("Yes", "true"),
                new Choice("No", "false"),
            ],
            current,
            v =>
            {
                // Choosing Any passes null, which removes the key. Choosing Yes on a stored "TRUE"
                // rewrites it as "true".
                SetCfg(cfg, key, v as string);
                changed();
            }
        );
        combo.Header = header;
        return combo;
    }

    /// <summary>A one-of-these-values box over a config key.</summary>
    private ComboBox CfgChoice(
        Dictionary<string, string> cfg,
        string key,
        string header,
        IReadOnlyList<Choice> choices,
        Action changed
    )
    {
        var current = cfg.GetValueOrDefault(key);
        // Each choice's value is rendered with the invariant culture and compared to the stored
        // string without regard to case, so an int choice of 42 matches "42". The choice's own
        // Value is then passed on, because ChoiceCombo matches with Equals. If nothing matches,
        // null is passed, which selects a null-valued choice if the list has one.
        var selected = choices.FirstOrDefault(c =>
            string.Equals(
                Convert.ToString(c.Value, CultureInfo.InvariantCulture),
                current,
                StringComparison.OrdinalIgnoreCase
            )
        );
        var combo = ChoiceCombo(
            choices,
            selected?.Value,
            v =>
            {
                // Convert.ToString of a null value gives an empty string, which SetCfg treats as
                // blank and removes the key.
                SetCfg(cfg, key, Convert.ToString(v, CultureInfo.InvariantCulture));
                changed();
            }
        );
        combo.Header = header;
        combo.PlaceholderText = "Choose…";
        return combo;
    }
    private FrameworkElement CfgQueueOutcome(
        Dictionary<string, string> cfg,
        Action changed
    )
    {
        // With no call lists loaded, the outcome falls back to a plain number box over the same
        // outcomeId key.
        if (_queueOutcomes!.Count == 0)
        {
            return CfgInt(cfg, "outcomeId", "Outcome id", changed);
        }

        var current = CfgIntValue(cfg, "outcomeId");
        // The selected call list is the one whose outcomes contain the stored outcome id. If none
        // does, the null-conditional reads below leave the list combo unselected and the outcome
        // list holding only Any.
        var selected = _queueOutcomes!.FirstOrDefault(q =>
            current.HasValue && q.Outcomes.Any(o => Equals(o.Value, current.Value))
        );
        var panel = new StackPanel { Spacing = 8 };
        var outcomeHost = new ContentControl
        {
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };

        var queueCombo = ChoiceCombo(
            _queueOutcomes.Select(q => q.Queue).ToList(),
            selected.Queue?.Value,
            queueSelection =>
            {
                // Choosing a call list replaces the outcome combo with that list's outcomes,
                // headed by Any. The stored outcomeId is left as it is until an outcome is picked.
                var chosenQueue = _queueOutcomes.First(q =>
                    Equals(q.Queue.Value, queueSelection)
                );
                outcomeHost.Content = CfgChoice(
                    cfg,
                    "outcomeId",
                    "Outcome",
                    [new("Any", null), .. chosenQueue.Outcomes],
                    changed
                );
            }
        );
        queueCombo.Header = "Call list";
        queueCombo.PlaceholderText = "Choose…";
        AutomationProperties.SetAutomationId(queueCombo, "PipeRuleOutcomeQueue");

        panel.Children.Add(queueCombo);
        panel.Children.Add(outcomeHost);
        // The first outcome combo lists the outcomes of the call list that holds the stored id, so
        // the stored outcome shows as selected.
        outcomeHost.Content = CfgChoice(
            cfg,
            "outcomeId",
            "Outcome",
            [new("Any", null), .. selected.Outcomes ?? []],
            changed
        );
        return panel;
    }

    private FrameworkElement CfgLookup(
        Dictionary<string, string> cfg,
        string key,
        string header,
        List<Choice> options,
        bool optional,
        Action changed
    )
    {
        // With no options to offer, an id number box is used instead, and its header says that
        // blank means any when the value is optional.
        if (options.Count == 0)
        {
            return CfgInt(
                cfg,
                key,
                optional ? $"{header} id (blank = any)" : $"{header} id",
                changed
            );
        }

        var values = new List<Choice>();
        if (optional)
        {
            values.Add(new("(any)", null));
        }
        values.AddRange(options);
        var current = CfgIntValue(cfg, key);
        // A stored id that is not among the options gets its own entry, so it stays visible and
        // selected. For example, with options 3 and 5 and a stored 9, an entry "#9 (not in the
        // list)" is added.
        if (
            current is { } missing
            && options.All(o => !Equals(o.Value, missing))
        )
        {
            values.Add(new($"#{missing} (not in the list)", missing));
        }
        var combo = ChoiceCombo(
            values,
            current,
            v =>
            {
                // Only int values are written. The "(any)" entry, or any other non-int value,
                // removes the key.
                SetCfg(
                    cfg,
                    key,
                    v is int i ? i.ToString(CultureInfo.InvariantCulture) : null
                );
                changed();
            }
        );
        combo.Header = header;
        combo.PlaceholderText = "Choose…";
        return combo;
    }

    /// <summary>
    /// Joins each stage's id and name in list order. For example, stages 1 "Lead" and -1 "New
    /// stage" give "1:Lead|-1:New stage". Without a pipeline the result is empty.
    /// </summary>
    private string StageKey() =>
    _current is null
        ? string.Empty
        : string.Join(
            "|",
            _current.Stages.Select(s => $"{s.Id}:{s.Name}")
        );

    private void BuildStageRows()
    {
        StagesPanel.Children.Clear();
        if (_current is null)
        {
            return;
        }

        if (_current.Stages.Count == 0)
        {
            StagesPanel.Children.Add(
                new TextBlock
                {
                    Text = "No stages yet. A pipeline needs at least one.",
                    Style = Res<Style>("GaltaroSubtleTextStyle"),
                }
            );
            return;
        }

        for (var index = 0; index < _current.Stages.Count; index++)
        {
            StagesPanel.Children.Add(
                BuildStageEditor(_current.Stages[index], index, false)
            );
        }
    }

    private void BuildRuleRows()
    {
        RulesPanel.Children.Clear();
        if (_current is null)
        {
            return;
        }
        // The stage signature is stored at build time, so RefreshRuleRowsIfStagesRenamed can tell
        // whether the rule rows show stale stage names.
        _ruleRowsStageKey = StageKey();
        if (_current.Transitions.Count == 0)
        {
            RulesPanel.Children.Add(
                new TextBlock
                {
                    Text =
                        "No rules yet. Without a rule an opportunity can only be moved by an administrator.",
                    Style = Res<Style>("GaltaroSubtleTextStyle"),
                }
            );
            return;
        }
        for (var index = 0; index < _current.Transitions.Count; index++)
        {
            RulesPanel.Children.Add(
                BuildRuleEditor(_current.Transitions[index], index, false)
            );
        }
    }

    private void RefreshRuleRowsIfStagesRenamed()
    {
        // Rule rows are rebuilt only outside diagram mode, and only when a stage id, name or
        // position has changed since the rows were built.
        if (_diagramMode || _current is null || _ruleRowsStageKey == StageKey())
        {
            return;
        }

        BuildRuleRows();
    }

    /// <summary>
    /// Unsaved stages get a negative id below both zero and the smallest existing id, so they never
    /// collide with other ids. For example, ids 4 and 7 give -1, ids 4 and -1 give -2, and an empty
    /// list gives -1.
    /// </summary>
    private int NextTempStageId() =>
        Math.Min(0, _current!.Stages.Count == 0 ? 0 : _current.Stages.Min(s => s.Id)) - 1;

    private void AddStage_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null)
        {
            return;
        }

        // Pipelines that track orders do not get new stages here; the user is pointed to another
        // screen instead.
        if (TracksOrders)
        {
            ShowNotice(
                "Add fulfillment stages in Maintenance, Order Fulfillment Statuses."
            );
            return;
        }

        var baseName = "New stage";
        var index = 2;
        // The name is compared trimmed and without regard to case, trying "New stage", then "New
        // stage 2", "New stage 3" and so on until one is free.
        while (
            _current.Stages.Any(s =>
                string.Equals(s.Name.Trim(), baseName, StringComparison.OrdinalIgnoreCase)
            )
        )
        {
            baseName = $"New stage {index}";
            index++;
        }
        var stage = new PipelineStageDto
        {
            Id = NextTempStageId(),
            PipelineId = _current.Id,
            Name = baseName,
            Kind = PipelineStageKindEnum.Open,
        };
        _current.Stages.Add(stage);
        AfterStructureChanged();
        // In diagram mode the new stage is selected after the rebuild so it is ready to edit.
        if (_diagramMode)
        {
            SelectStage(stage);
        }
    }

    private void MoveStage(PipelineStageDto stage, int delta)
    {
        if (_current is null)
        {
            return;
        }

        var from = _current.Stages.IndexOf(stage);
        var to = from + delta;
        // A move past either end is ignored; for example, moving the first stage by -1 does
        // nothing.
        if (from < 0 || to < 0 || to >= _current.Stages.Count)
        {
            return;
        }

        // The item is removed and then inserted at the target index, so a delta of +1 or -1 swaps
        // it with its neighbour.
        _current.Stages.RemoveAt(from);
        _current.Stages.Insert(to, stage);
        AfterStructureChanged();
    }

    private void RequestRemoveStage(PipelineStageDto stage)
    {
        if (_current is null)
        {
            return;
        }

        // Collects the rules that use the stage as their source, when they have one, or as their
        // target.
        var dependent = _current
            .Transitions.Where(t =>
                (t.FromStageId is { } f && f == stage.Id) || t.ToStageId == stage.Id
            )
            .ToList();

        // Removing a stage that rules depend on takes two calls. The first records the stage as
        // pending and shows a warning; a second call for the same stage removes it and its rules.
        // A stage with no dependent rules is removed at once.
        if (dependent.Count > 0 && !ReferenceEquals(_pendingRemoveStage, stage))
        {
            _pendingRemoveStage = stage;
            ShowNotice(
                $"Removing \"{StageLabel(stage)}\" also removes {(dependent.Count == 1 ? "1 rule" : $"{dependent.Count} rules")} that use it. Choose Remove again to go ahead."
            );
            return;
        }

        foreach (var rule in dependent)
        {
            _current.Transitions.Remove(rule);
        }
        _current.Stages.Remove(stage);
        // Selections that point at removed items are cleared, so the diagram does not keep a stage
        // or rule that is gone.
        if (ReferenceEquals(_selStage, stage))
        {
            _selStage = null;
        }
        if (_selRule is not null && dependent.Contains(_selRule))
        {
            _selRule = null;
        }
        AfterStructureChanged();
    }

    private void AddRule_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null || _current.Stages.Count == 0)
        {
            return;
        }

        // With two or more stages, the new rule goes from the first stage to the second. With only
        // one stage, it has no source stage and targets that stage.
        var from = _current.Stages.Count > 1 ? _current.Stages[0] : null;
        var to = _current.Stages.Count > 1 ? _current.Stages[1] : _current.Stages[0];
        AddRule(from, to);
    }

    private PipelineTransitionDto AddRule(PipelineStageDto? from, PipelineStageDto to)
    {
        var rule = new PipelineTransitionDto
        {
            FromStageId = from?.Id,
            ToStageId = to.Id,
            TriggerType = PipelineTriggerTypeEnum.User,
            AllowManual = true,
            IsActive = true,
        };
        _current!.Transitions.Add(rule);
        // In diagram mode the new rule becomes the selection in place of any stage, before the
        // rebuild shows it.
        if (_diagramMode)
        {
            _selRule = rule;
            _selStage = null;
        }
        AfterStructureChanged();
        return rule;
    }

    private void MoveRule(PipelineTransitionDto rule, int delta)
    {
        if (_current is null)
        {
            return;
        }

        var from = _current.Transitions.IndexOf(rule);
        var to = from + delta;
        if (from < 0 || to < 0 || to >= _current.Transitions.Count)
        {
            return;
        }

        _current.Transitions.RemoveAt(from);
        _current.Transitions.Insert(to, rule);
        AfterStructureChanged();
    }

    private void RemoveRule(PipelineTransitionDto rule)
    {
        if (_current is null)
        {
            return;
        }

        _current.Transitions.Remove(rule);
        if (ReferenceEquals(_selRule, rule))
        {
            _selRule = null;
        }
        AfterStructureChanged();
    }

    /// <summary>
    /// Called after every add, move and remove of a stage or rule in this class, so the numbering,
    /// rebuilt rows and dirty flag always follow the change.
    /// </summary>
    private void AfterStructureChanged()
    {
        // Clearing the pending removal means any other edit cancels a half-confirmed stage
        // removal, and the next attempt warns again.
        _pendingRemoveStage = null;
        NoticeBar.IsOpen = false;
        Renumber();
        RebuildAll();
        MarkDirty();
    }
}
