using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Uno.Toolkit.UI;
using Uno.UI.Extensions;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Automation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.System;
using Microsoft.UI.Xaml.Automation.Peers;
using CommunityToolkit.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.Regions;

using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Presentation.Opportunities;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

/// <summary>
///     Where the stages one kind of record moves through are arranged, and where each stage's
///     rules are set - what to do, and whom to contact, when a record enters it.
/// </summary>
public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    /// <summary>One stage, drawn full width with what it changes underneath it.</summary>
    private FrameworkElement BuildStageEditor(PipelineStageDto stage, int index, bool compact)
    {
        var name = new TextBox
        {
            Text = stage.Name,
            PlaceholderText = "Stage name",
            MaxLength = 100,
            Style = Res<Style>("GaltaroFieldTextBoxStyle")
        };
        AutomationProperties.SetAutomationId(name, compact ? "PipeSelStageName" : $"PipeStageName_{index}");
        name.TextChanged += (_, _) =>
        {
            // Setting the text while the page is being filled also raises TextChanged. This guard
            // keeps that from counting as an edit.
            if (_loading)
            {
                return;
            }

            // Surrounding spaces are trimmed before storing, so "  Won " is saved as "Won". A null
            // text is stored as an empty name, never as null.
            stage.Name = name.Text?.Trim() ?? string.Empty;
            OnContentEdited();
        };
        // A rule row names the stage it goes to, so the rows are re-read once the name is
        // settled rather than on every keystroke.
        name.LostFocus += (_, _) => RefreshRuleRowsIfStagesRenamed();

        var kindChoices = Enum.GetValues<PipelineStageKindEnum>()
            .Select(k => new Choice(OpportunityUi.KindWords(k), k)).ToList();
        var kind = ChoiceCombo(kindChoices, stage.Kind, v =>
        {
            stage.Kind = (PipelineStageKindEnum)v;
            OnContentEdited();
        });
        ToolTipService.SetToolTip(kind,
            "What the stage means: still open, on hold, or closed as won, lost or complete.");
        var probability = new NumberBox
        {
            Minimum = 0,
            Maximum = 100,
            SmallChange = 5,
            PlaceholderText = "%",
            Value = stage.Probability == null ? double.NaN : (double)stage.Probability.Value,
            HorizontalAlignment = HorizontalAlignment.Stretch
        };
        ToolTipService.SetToolTip(probability,
            "Chance of winning at this stage, 0 to 100. Leave blank for none.");
        probability.ValueChanged += (_, _) =>
        {
            // Same guard as the name box: a value assigned during loading is not an edit.
            if (_loading)
            {
                return;
            }

            // NaN is how the NumberBox reports a blank field, so a cleared box stores null rather
            // than zero. Otherwise the value is rounded to two decimal places, so 33.333 is stored
            // as 33.33.
            stage.Probability = double.IsNaN(probability.Value) ? null : Math.Round((decimal)probability.Value, 2);
            // Probability does not appear in rule rows, so the page is only marked dirty here and
            // not sent through OnContentEdited.
            MarkDirty();
        };

        var color = BuildColorButton(stage);
        var required = BuildRequiredButton(stage);

        // This runs after every control is built, so it overrides whatever each builder set.
        // Probability and the required fields stay editable even for these stages.
        if (TracksOrders)
        {
            // These stages are named and kinded on the Order Fulfillment Statuses page, so
            // here they are shown read-only.
            name.IsReadOnly = true;
            kind.IsEnabled = false;
            color.IsEnabled = false;
            ToolTipService.SetToolTip(name, "Set in Maintenance, Order Fulfillment Statuses.");
            ToolTipService.SetToolTip(kind, "Set in Maintenance, Order Fulfillment Statuses.");
        }

        if (compact)
        {
            name.Header = "Name";
            kind.Header = "Kind";
            probability.Header = "Probability %";
            var editor = new StackPanel { Spacing = 8 };
            editor.Children.Add(new TextBlock
            {
                Text = "Stage", Style = Res<Style>("GaltaroSectionHeaderTextStyle")
            });
            editor.Children.Add(name);
            editor.Children.Add(kind);
            editor.Children.Add(probability);
            var colorRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            colorRow.Children.Add(color);
            colorRow.Children.Add(new TextBlock { Text = "Color", VerticalAlignment = VerticalAlignment.Center });
            editor.Children.Add(colorRow);
            editor.Children.Add(required);
            var summary = BuildActionSummary(stage);
            var actionsCompact = (Expander)BuildActionsButton(stage, true);
            // The summary under the section shows the same rules the open section lets you edit,
            // so it is hidden while the section is open and shown again once it closes.
            actionsCompact.Expanding += (_, _) => summary.Visibility = Visibility.Collapsed;
            actionsCompact.Collapsed += (_, _) => summary.Visibility = Visibility.Visible;
            // This flag is used only once. It is cleared before the section opens, so later
            // rebuilds of this editor start closed.
            if (_openActionsOnSelect)
            {
                _openActionsOnSelect = false;
                actionsCompact.IsExpanded = true;
                // Setting IsExpanded in code here does not go through the Expanding handler above,
                // so the summary is hidden directly.
                summary.Visibility = Visibility.Collapsed;
            }

            editor.Children.Add(actionsCompact);
            editor.Children.Add(summary);
            var addRule = new Button
            {
                Content = "Add rule from here", HorizontalAlignment = HorizontalAlignment.Stretch
            };
            AutomationProperties.SetAutomationId(addRule, "PipeSelAddRuleFrom");
            ToolTipService.SetToolTip(addRule, "Then click the stage the rule goes to.");
            addRule.Click += (_, _) => BeginConnect(stage);
            editor.Children.Add(addRule);
            var removeStage = new Button
            {
                Content = "Remove stage",
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            AutomationProperties.SetAutomationId(removeStage, "PipeSelRemove");
            removeStage.Click += (_, _) => RequestRemoveStage(stage);
            // Order stages cannot be removed here, matching the disabled remove, up and down
            // buttons in the full-width row.
            removeStage.IsEnabled = !TracksOrders;
            editor.Children.Add(removeStage);
            return editor;
        }

        // The eight columns are up, down, name, kind, probability, colour, required and remove, in
        // the same order as the Place calls below. Only the name column stretches, and it never
        // goes below 180.
        var row = new Grid { ColumnSpacing = 6 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star), MinWidth = 180 });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(140) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(230) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        var up = IconButton("\uE70E", "Move up");
        // The first stage cannot move up and the last cannot move down. Down also stays disabled
        // while no pipeline is loaded.
        up.IsEnabled = index > 0;
        up.Click += (_, _) => MoveStage(stage, -1);
        var down = IconButton("\uE70D", "Move down");
        down.IsEnabled = _current != null && index < _current.Stages.Count - 1;
        down.Click += (_, _) => MoveStage(stage, +1);
        var remove = IconButton("\uE74D", "Remove this stage");
        remove.Click += (_, _) => RequestRemoveStage(stage);
        if (TracksOrders)
        {
            // Order stages keep the order set on the Order Fulfillment Statuses page, so moving
            // them is disabled as well.
            up.IsEnabled = down.IsEnabled = remove.IsEnabled = false;
        }

        Place(row, up, 0);
        Place(row, down, 1);
        Place(row, name, 2);
        Place(row, kind, 3);
        Place(row, probability, 4);
        Place(row, color, 5);
        Place(row, required, 6);
        Place(row, remove, 7);
        // Full width, under the stage's columns, because what a rule does reads as a sentence.
        // Indented to sit under where the columns start.
        var actions = BuildActionsButton(stage, true, true);
        // The left margin of 70 roughly matches the two auto-width arrow columns plus their
        // spacing.
        actions.Margin = new Thickness(70, 0, 0, 6);
        actions.Width = 600;
        // Without this the fixed width would sit centered in the row.
        actions.HorizontalAlignment = HorizontalAlignment.Left;
        var newer = new StackPanel { Spacing = 2 };
        newer.Children.Add(row);
        newer.Children.Add(actions);
        return newer;
    }

    private Button BuildColorButton(PipelineStageDto stage)
    {
        var swatch = new Border
        {
            Width = 18,
            Height = 18,
            CornerRadius = new CornerRadius(9),
            Background = OpportunityUi.StageBrush(stage.Color)
        };

        var button = new Button
        {
            Content = swatch,
            Padding = new Thickness(7),
            VerticalAlignment = VerticalAlignment.Bottom
        };
        ToolTipService.SetToolTip(button, "Stage color");
        AutomationProperties.SetName(button, "Stage color");

        var flyout = new Flyout();
        const int columns = 4;
        var grid = new Grid { ColumnSpacing = 4, RowSpacing = 4 };
        // The palette is laid out four swatches to a row. For example, swatch 9 goes to row 2,
        // column 1.
        for (var c = 0; c < columns; c++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        for (var i = 0; i < OpportunityUi.StagePalette.Count; i++)
        {
            // A row definition is added only when a new row of four begins, so 10 swatches give 3
            // rows.
            if (i % columns == 0)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            var (word, argb) = OpportunityUi.StagePalette[i];
            var swatchButton = new Button
            {
                Padding = new Thickness(4),
                Content = new Border
                {
                    Width = 22,
                    Height = 22,
                    CornerRadius = new CornerRadius(11),
                    Background = OpportunityUi.StageBrush(argb)
                }
            };
            ToolTipService.SetToolTip(swatchButton, word);
            AutomationProperties.SetName(swatchButton, word);
            swatchButton.Click += (_, _) =>
            {
                // The chosen colour is written to the stage and to the small preview dot at the
                // same time, so the preview updates without rebuilding the editor.
                stage.Color = argb;
                swatch.Background = OpportunityUi.StageBrush(argb);
                // The flyout closes as soon as one colour is picked, so each open of the flyout
                // sets exactly one colour.
                flyout.Hide();
                OnContentEdited();
            };
            Grid.SetRow(swatchButton, i / columns);
            Grid.SetColumn(swatchButton, i % columns);
            grid.Children.Add(swatchButton);
        }

        flyout.Content = grid;
        button.Flyout = flyout;
        return button;
    }

    /// <summary>
    ///     The fields that have to be filled in before an opportunity is moved into this
    ///     stage by hand.
    /// </summary>
    private Button BuildRequiredButton(PipelineStageDto stage)
    {
        var summary = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
        var button = new Button
        {
            Content = summary,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Bottom
        };
        ToolTipService.SetToolTip(button,
            "Fields that must be filled in before someone moves an opportunity into this stage by hand.");
        void Refresh()
        {
            // The summary counts the required fields rather than listing them, so the button stays
            // one line in its narrow column.
            summary.Text = stage.RequiredFields.Count == 0
                ? "Required to enter: nothing"
                : $"Required to enter: {Plural(stage.RequiredFields.Count, "field")}";
        }

        Refresh();

        var column = new StackPanel { Spacing = 2, MinWidth = 220 };
        column.Children.Add(new TextBlock
        {
            Text = "Required to enter this stage", FontWeight = Microsoft.UI.Text.FontWeights.SemiBold
        });
        var boxes = new Dictionary<string, CheckBox>();
        foreach (var field in OpportunityFields.All)
        {
            var box = new CheckBox
            {
                Content = OpportunityUi.FieldLabel(field),
                IsChecked = stage.RequiredFields.Contains(field, StringComparer.OrdinalIgnoreCase)
            };
            box.Click += (_, _) =>
            {
                var now = box.IsChecked == true;
                var has = stage.RequiredFields.Contains(field, StringComparer.OrdinalIgnoreCase);
                // If the list already matches the box, there is nothing to do. This keeps a field
                // from being added twice or counted as an edit when nothing changed.
                if (now == has)
                {
                    return;
                }

                if (now)
                {
                    stage.RequiredFields.Add(field);
                }
                else
                {
                    // Every spelling of the field, in any case, is removed. This clears duplicates
                    // that differ only in case.
                    stage.RequiredFields.RemoveAll(f =>
                        string.Equals(f, field, StringComparison.OrdinalIgnoreCase));
                }

                OnContentEdited();
                Refresh();
            };
            boxes[field] = box;
            column.Children.Add(box);
        }

        button.Flyout = new Flyout { Content = column };
        return button;
    }

    /// <summary>
    ///     What one stage does when an opportunity enters it: an expandable section, or a
    ///     button that opens the same editors in a flyout.
    /// </summary>
    private FrameworkElement BuildActionsButton(PipelineStageDto stage, bool expandable = false, bool describe = false)
    {
        var button = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Bottom
        };
        var section = new Expander
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            Padding = new Thickness(8)
        };
        AutomationProperties.SetAutomationId(section, "PipeSelActions");
        ToolTipService.SetToolTip(button, "What happens when an opportunity enters this stage.");
        void Refresh()
        {
            // One phrase per action the stage runs, in the order they run.
            var parts = stage.Actions.OrderBy(a => a.SortOrder).Select(ActionSummary).ToList();

            var text = parts.Count == 0 ? "Actions: none" : $"Actions: {string.Join(", ", parts)}";
            // The "describe" form is used only in the full-width row, where the summary reads as a
            // sentence under the stage. The expandable form shows it as the section's header.
            object content = describe ? StageDescribedContent(text) : text;
            if (expandable)
            {
                section.Header = content;
            }
            else
            {
                button.Content = content;
            }
        }

        Refresh();

        var column = new StackPanel { Spacing = 8 };
        const double width = 360;
        // A fixed width is set only inside the flyout. In the expandable form the column stretches
        // with the section.
        if (!expandable)
        {
            column.Width = width;
        }

        if (expandable)
        {
            // Not a Flyout: the editors run past the bottom of the screen, and a Flyout has
            // nothing above it to scroll.
            section.Content = column;
            // Filled the first time the section is opened, not when the stage is drawn.
            section.Expanding += (_, _) => FillStageActions(column, stage, Refresh);
            return section;
        }

        var flyout = new Flyout
        {
            Content = new ScrollViewer
            {
                Content = column, MaxHeight = 520, VerticalScrollBarVisibility = ScrollBarVisibility.Auto
            }
        };
        // The column is filled each time the flyout opens, so it always reflects the stage's
        // current state.
        flyout.Opening += (_, _) => FillStageActions(column, stage, Refresh);
        button.Flyout = flyout;
        return button;
    }

    /// <summary>
    ///     The actions one stage runs, listed along with why each one runs. Under the Actions
    ///     section itself, so this is where the rule is read; the section is where it is
    ///     changed.
    /// </summary>
    private StackPanel BuildActionSummary(PipelineStageDto stage)
    {
        var host = new StackPanel { Spacing = 6 };
        AutomationProperties.SetAutomationId(host, "PipeSelActionSummary");
        // Other parts of the page change what these say, so they can ask this box to draw
        // itself again.
        _refreshActionSummary = Summary;

        void Summary()
        {
            // The box is cleared and drawn again from the stage each time, so repeated calls never
            // stack rows.
            host.Children.Clear();
            var actions = stage.Actions;
            if (actions.Count == 0)
            {
                host.Children.Add(new TextBlock
                {
                    Text = "Nothing yet. Expand Actions above to choose what happens.",
                    Style = Res<Style>("GaltaroTableCellTextStyle"),
                    Foreground = Res<Brush>("GaltaroMutedBrush")
                });
                return;
            }

            // One line per action, in the order they run, read the same way as the stage's badge.
            foreach (var action in actions.OrderBy(a => a.SortOrder))
            {
                host.Children.Add(new TextBlock
                {
                    Text = ActionSummary(action),
                    Style = Res<Style>("GaltaroTableCellTextStyle"),
                    TextWrapping = TextWrapping.Wrap
                });
            }
        }

        Summary();
        return host;
    }

    // --- Shared -----------------------------------------------------------------
    /// <summary>The Maintenance page this tab is hosted in, if any.</summary>
    private MaintenanceControl FindMaintenanceHost()
    {
        // The search walks up through the visual tree from this control. It returns null when the
        // tab is not inside a Maintenance page or is not yet attached to the tree.
        DependencyObject found = VisualTreeHelper.GetParent(this);
        while (found != null)
        {
            if (found is MaintenanceControl host)
            {
                return host;
            }

            found = VisualTreeHelper.GetParent(found);
        }

        return null;
    }

    /// <summary>
    ///     A template's actual text, for showing inline - so whoever set a step up can see
    ///     what is going out without leaving Maintenance.
    /// </summary>
    private async Task LoadTemplateTextAsync(int templateId, TextBlock target)
    {
        try
        {
            var template = await _client.GaltaroTenant.MessageTemplate.GetTemplateAsync(templateId);
            // The SMS body if there is one, otherwise the e-mail subject. Escaped line breaks
            // ("\n") are shown as spaces.
            var shown = !string.IsNullOrWhiteSpace(template.SmsBody) ? template.SmsBody
                : !string.IsNullOrWhiteSpace(template.EmailSubject) ? template.EmailSubject
                : "(the template has no text yet)";
            // The text is cached by template id, so other places can show it again without another
            // request.
            _templateText[templateId] = shown.Replace("\\n", " ");
            target.Text = _templateText[templateId];
        }
        catch (Exception)
        {
            // Any failure shows a plain message in place of the text. Nothing is cached, so a
            // later load will try again.
            target.Text = "(the template could not be loaded)";
        }
    }
}
