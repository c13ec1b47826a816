/*
 * Keeps two editable lists, the authored value rows in _valueRows and the per-answer choice filter
 * blocks in _choiceBlocks, then draws them as controls and validates the whole dialog. Every edit
 * writes into the row or block object and then calls Refresh. Refresh shows or hides panels, sets
 * the dialog width and notes, runs Problem, and enables the primary button by comparing Signature
 * with _baseline. KnownChoices feeds three things: the answer suggestions, the default answer for
 * a new block, and the note naming an answer no choice can produce. BuildValueList and
 * BuildChoiceFilters turn the lists into trimmed output records.
 */
using System.Linq;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Querying;
using GridLength = Microsoft.UI.Xaml.GridLength;
using GridUnitType = Microsoft.UI.Xaml.GridUnitType;
using VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment;

#pragma warning disable CA1416 // This code only executes on the Windows App SDK targets.

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Declares one of a report's interactive values: the name its conditions read
/// as <c>@name</c>, what the person answers, and what each choice does.
/// </summary>
public sealed partial class QueryParameterDialog : ContentDialog
{
    /// <summary>
    /// Redraws the value-list rows from the data.
    /// </summary>
    private void RebuildValueRows()
    {
        // The rows are rebuilt from scratch, so the index captured by each row's handlers always
        // matches that row's current position in _valueRows.
        ValueListRows.Children.Clear();
        for (var row = 0; row < _valueRows.Count; row++)
        {
            // This per-iteration copy is needed because a for-loop variable is one variable shared
            // by every lambda. Capturing row directly would make every button see its final value,
            // _valueRows.Count.
            var index = row;
            var item = _valueRows[row];
            var grid = new Grid { ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var value = new TextBox { Text = item.Value, PlaceholderText = "Value submitted" };
            value.TextChanged += (_, _) =>
            {
                // The ordinal comparison skips TextChanged events whose text already equals the
                // stored value, so only real edits write back and trigger Refresh.
                if (!string.Equals(value.Text, item.Value, StringComparison.Ordinal))
                {
                    // The edit updates the row object in place without a rebuild, so the text box
                    // keeps focus while the person types.
                    item.Value = value.Text ?? string.Empty;
                    Refresh();
                }
            };
            grid.Children.Add(value);

            var label = new TextBox { Text = item.Label, PlaceholderText = "Label shown (the value, when empty)" };
            label.TextChanged += (_, _) =>
            {
                if (!string.Equals(label.Text, item.Label, StringComparison.Ordinal))
                {
                    item.Label = label.Text ?? string.Empty;
                    Refresh();
                }
            };
            Grid.SetColumn(label, 1);
            grid.Children.Add(label);

            var controls = new StackPanel { Orientation = Orientation.Horizontal };
            // Up is disabled on the first row and down on the last, so SwapValues only ever
            // receives indexes inside the list. With three rows, row 2 gets down disabled because
            // 2 < 2 is false.
            controls.Children.Add(MoveButton("\uE70E", "Move up", index > 0, () => SwapValues(index, index - 1)));
            controls.Children.Add(MoveButton("\uE70D", "Move down", index < _valueRows.Count - 1, () => SwapValues(index, index + 1)));
            var remove = FilterGroupEditor.TrashButton("Remove this choice");
            // Removing a row shifts the positions of the rows after it. The whole list is
            // therefore rebuilt, which recaptures fresh indexes and recomputes which move buttons
            // are enabled.
            remove.Click += (_, _) => { _valueRows.RemoveAt(index); RebuildValueRows(); Refresh(); };
            controls.Children.Add(remove);
            Grid.SetColumn(controls, 2);
            grid.Children.Add(controls);

            ValueListRows.Children.Add(grid);
        }
    }

    /// <summary>
    /// The swap happens in the data first and the redraw follows, so the rows on screen always
    /// reflect the list order that BuildValueList will emit.
    /// </summary>
    private void SwapValues(int a, int b)
    {
        (_valueRows[a], _valueRows[b]) = (_valueRows[b], _valueRows[a]);
        RebuildValueRows();
        Refresh();
    }

    private static HyperlinkButton MoveButton(string glyph, string tooltip, bool enabled, Action move)
    {
        // The button starts disabled when its move has no neighbour, so its Click handler cannot
        // fire for an impossible swap.
        var button = new HyperlinkButton { Padding = new Thickness(4), VerticalAlignment = VerticalAlignment.Center, IsEnabled = enabled };
        button.Content = new FontIcon
        {
            Glyph = glyph,
            FontSize = 12,
            FontFamily = FilterGroupEditor.Resource<Microsoft.UI.Xaml.Media.FontFamily>("SymbolThemeFontFamily"),
        };
        ToolTipService.SetToolTip(button, tooltip);
        button.Click += (_, _) => move();
        return button;
    }

    /// <summary>
    /// The answers this parameter is known to take: the fixed list, the
    /// authored values, or true and false for a yes/no parameter without a list.
    /// </summary>
    private List<string> KnownChoices() => Choices switch
    {
        ChoicesMode.FixedList => SplitList(FixedChoicesBox.Text),
        ChoicesMode.AuthoredList => _valueRows
            .Select(r => r.Value.Trim())
            .Where(v => v.Length > 0)
            .ToList(),
        ChoicesMode.None when Selected(TypeBox, FieldDataType.String) is FieldDataType.Boolean
            => ["true", "false"],
        _ => [],
    };

    /// <summary>
    /// Example: the known choices are true and false, and one block already holds "True ". The new
    /// block is offered "false", because existing answers are trimmed and compared without regard
    /// to case.
    /// </summary>
    private void AddChoiceFilter_Click(object sender, RoutedEventArgs e)
    {
        // Offer an answer that is not already ruled, so the new block is an
        // answer to add rather than a duplicate of one above it.
        var unruled = KnownChoices().FirstOrDefault(k =>
            !_choiceBlocks.Any(b => string.Equals(b.Value.Trim(), k, StringComparison.OrdinalIgnoreCase)));
        // FirstOrDefault returns null when every known answer is already ruled or none are known,
        // so the new block then starts with an empty answer.
        AddChoiceBlock(new ParameterOptionBinding { Value = unruled ?? string.Empty });
        Refresh();
    }

    private void AddChoiceBlock(ParameterOptionBinding option)
    {
        // Source keeps the binding as loaded, so BuildChoiceFilters can pass back its filter and
        // sort unchanged while the person has not touched those editors.
        var block = new ChoiceBlock { Source = option, Value = option.Value };
        block.FilterEditor.FieldSuggestions = _choiceFieldSuggestions;
        block.FilterEditor.ValueSuggestions = _tokenSuggestions;
        block.FilterEditor.Load(option.Filter);
        // Setting FilterEdited makes BuildChoiceFilters use the editor's output. Until then,
        // Source.Filter is passed through exactly as loaded.
        block.FilterEditor.Changed += (_, _) => { block.FilterEdited = true; Refresh(); };
        block.SortEditor.Suggestions = _fieldSuggestions;
        block.SortEditor.Load(option.OrderBy);
        block.SortEditor.Changed += (_, _) => { block.SortEdited = true; Refresh(); };
        // The view is stored on the block so the remove button can detach exactly this element
        // from ChoiceFilterBlocks.
        block.View = ChoiceBlockView(block);
        _choiceBlocks.Add(block);
        ChoiceFilterBlocks.Children.Add(block.View);
    }

    private FrameworkElement ChoiceBlockView(ChoiceBlock block)
    {
        // The header columns are the caption, a 240-wide answer box, an empty star column that
        // pushes the trash button to the right edge, and the trash button.
        var root = new Grid { ColumnSpacing = 8 };
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(240) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        root.Children.Add(new TextBlock { Text = "When the answer is", VerticalAlignment = VerticalAlignment.Center });

        var answer = new Microsoft.UI.Xaml.Controls.AutoSuggestBox
        {
            Text = block.Value,
            PlaceholderText = "Paid, true, 2…",
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        answer.TextChanged += (sender, args) =>
        {
            var text = sender.Text ?? string.Empty;
            // Suggestions are refiltered only for typed input. Typing "ru" with known choices true
            // and false offers just "true", and an empty term shows up to 12 known choices.
            if (args.Reason == Microsoft.UI.Xaml.Controls.AutoSuggestionBoxTextChangeReason.UserInput)
            {
                var term = text.Trim();
                sender.ItemsSource = KnownChoices().Where(k => term.Length == 0 || k.Contains(term, StringComparison.OrdinalIgnoreCase)).Take(12).ToList();
            }
            // The answer is stored untrimmed. Problem, ChoiceFiltersNote and BuildChoiceFilters
            // each trim it when they read it.
            if (!string.Equals(text, block.Value, StringComparison.Ordinal))
            {
                block.Value = text;
                Refresh();
            }
        };
        Grid.SetColumn(answer, 1);
        root.Children.Add(answer);

        var remove = FilterGroupEditor.TrashButton("Remove this choice");
        // The block is removed by reference rather than by index, so the other blocks need no
        // rebuild and keep their editor state.
        remove.Click += (_, _) => { _choiceBlocks.Remove(block); ChoiceFilterBlocks.Children.Remove(block.View); Refresh(); };
        Grid.SetColumn(remove, 3);
        root.Children.Add(remove);

        var label = FilterGroupEditor.Resource<Style>("GaltaroFieldLabelStyle");
        var content = new StackPanel { Spacing = 8 };
        content.Children.Add(root);
        content.Children.Add(new TextBlock { Text = "Keep only the rows where  (no conditions = this choice narrows nothing)", Style = label });
        content.Children.Add(block.FilterEditor);
        content.Children.Add(new TextBlock { Text = "Sort order for this choice  (replaces the set's own; leave empty to keep it)", Style = label });
        content.Children.Add(block.SortEditor);

        return new Border
        {
            Padding = new Thickness(12),
            CornerRadius = new CornerRadius(6),
            BorderThickness = new Thickness(1),
            BorderBrush = FilterGroupEditor.Resource<Microsoft.UI.Xaml.Media.Brush>("CardStrokeColorDefaultBrush"),
            Child = content,
        };
    }

    /// <summary>
    /// Each output is a copy of Source made with `with`, so every other property of the loaded
    /// binding carries over. Only Value is always replaced, trimmed, while Filter and OrderBy are
    /// replaced only once their editor has changed.
    /// </summary>
    private List<ParameterOptionBinding> BuildChoiceFilters() =>
        _choiceBlocks.Select(b => b.Source with
        {
            Value = b.Value.Trim(),
            Filter = b.FilterEdited ? b.FilterEditor.Build() : b.Source.Filter,
            OrderBy = b.SortEdited ? b.SortEditor.Build() : b.Source.OrderBy,
        }).ToList();

    /// <summary>
    /// Example: a row with value "P " and a blank label becomes ParameterOption("P", "P"), because
    /// an empty label falls back to the trimmed value.
    /// </summary>
    private List<ParameterOption> BuildValueList() => _valueRows
        .Select(r => new ParameterOption(r.Value.Trim(), r.Label.Trim().Length == 0 ? r.Value.Trim() : r.Label.Trim()))
        .ToList();

    /// <returns>The repeated value, or <c>null</c> when every value is distinct.</returns>
    private static string? FirstDuplicate(IEnumerable<string> values)
    {
        // HashSet.Add returns false for a value already present, so the first repeat is returned.
        // With the case-insensitive comparer, "Paid" followed by "paid" returns "paid".
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        return values.FirstOrDefault(v => !seen.Add(v));
    }

    private void TargetPath_TextChanged(
        Microsoft.UI.Xaml.Controls.AutoSuggestBox sender,
        Microsoft.UI.Xaml.Controls.AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typed input re-ranks; selecting a suggestion and the initial
        // population fire other reasons and keep the full list.
        if (args.Reason == Microsoft.UI.Xaml.Controls.AutoSuggestionBoxTextChangeReason.UserInput)
        {
            // The trimmed text filters the field list without regard to case, and at most 12
            // matches are shown.
            var text = (sender.Text ?? string.Empty).Trim();
            sender.ItemsSource = _fieldSuggestions
                .Where(f => text.Length == 0 || f.Contains(text, StringComparison.OrdinalIgnoreCase))
                .Take(12)
                .ToList();
        }

        // Refresh runs for every change reason, not just typed input, because the path text feeds
        // both validation and the signature.
        Refresh();
    }

    private void Refresh()
    {
        // Handlers can fire while the dialog is still being filled in. Until _ready is set, no
        // panel visibility, note, error text or button state is computed.
        if (!_ready)
        {
            return;
        }

        FixedChoicesBox.Visibility = Choices == ChoicesMode.FixedList ? Visibility.Visible : Visibility.Collapsed;
        TableChoicesPanel.Visibility = Choices == ChoicesMode.Table ? Visibility.Visible : Visibility.Collapsed;
        ValueListPanel.Visibility = Choices == ChoicesMode.AuthoredList ? Visibility.Visible : Visibility.Collapsed;
        ChoiceFiltersPanel.Visibility = Filter == FilterMode.AuthoredChoices ? Visibility.Visible : Visibility.Collapsed;
        // The field panel stays visible for authored choices as well as for a plain field filter.
        FieldFilterPanel.Visibility = Filter is FilterMode.Field or FilterMode.AuthoredChoices ? Visibility.Visible : Visibility.Collapsed;

        // Choice filters want the room their filter groups want; the plain form
        // stays narrow. One derived fact drives the width, so a choice and its
        // width can never disagree.
        RootPanel.Width = Filter == FilterMode.AuthoredChoices ? ChoiceFiltersWidth : PlainWidth;

        // The table note appears only when the loaded source has a filter or a non-empty sort
        // order. A null _source or an empty OrderBy gives no table note.
        ChoicesNote.Text = Choices == ChoicesMode.Table && _source != null && (_source.Filter != null || _source.OrderBy is { Count: > 0 })
            ? "This list has an authored filter or sort order, which is kept while the table stays the same."
            : Choices == ChoicesMode.AuthoredList
            ? "The report submits the value and shows the label — for answers that are codes."
            : string.Empty;

        // An empty note is collapsed so it takes up no space.
        ChoicesNote.Visibility = ChoicesNote.Text.Length > 0 ? Visibility.Visible : Visibility.Collapsed;

        var name = ParameterName;

        FilterNote.Text = Filter switch
        {
            FilterMode.Field => "The field is on this set's root table, so it can be one the set does not select.",
            FilterMode.AuthoredChoices => ChoiceFiltersNote(),
            _ when _usedAsToken => "@" + name + " is read inside this set's own filters, so the name is fixed here.",
            _ when name.Length > 0 && _columnNames.Contains(name) =>
                "Rows are kept where the column '" + name + "' matches the answer.",
            _ when name.Length > 0 =>
                "This set has no column named '" + name + "', so the answer filters nothing here. Choose a field, or leave it if another set uses it.",
            _ => string.Empty,
        };

        // The error stays hidden until something differs from the baseline, so a freshly opened
        // dialog shows no complaint. The primary button needs a change and no problem.
        var problem = Problem();
        var changed = !string.Equals(Signature(), _baseline, StringComparison.Ordinal);
        ErrorText.Text = problem ?? string.Empty;
        ErrorText.Visibility = problem != null && changed ? Visibility.Visible : Visibility.Collapsed;
        IsPrimaryButtonEnabled = changed && problem == null;
    }

    /// <summary>
    /// The note under the choice filters: names the first authored answer that
    /// is not one of this parameter's known choices, or says what a chosen
    /// answer does.
    /// </summary>
    private string ChoiceFiltersNote()
    {
        var known = KnownChoices();
        // With no known choices there is nothing to compare against, so the general note is shown.
        // With known choices Paid and Open, and blocks "open" and "Late", the note names 'Late'.
        var unruled = known.Count == 0 ? null : _choiceBlocks
            .Select(b => b.Value.Trim())
            .FirstOrDefault(v => v.Length > 0 && !known.Contains(v, StringComparer.OrdinalIgnoreCase));

        return unruled != null
            ? "'" + unruled + "' is not one of this parameter's choices, so nothing will pick it."
            : "A chosen answer applies its own conditions instead of being compared with a field.";
    }

    /// <summary>
    /// Only the first problem found is returned, and the checks run in a fixed order: the name,
    /// then the source of the choices, then the filter mode. A null result means the form is valid.
    /// </summary>
    private string? Problem()
    {
        var name = ParameterName;
        if (name.Length == 0)
        {
            return "Give the parameter a name.";
        }
        if (!NamePattern.IsMatch(name))
        {
            return "A name is letters, digits and underscores, and does not start with a digit.";
        }

        // This check runs after the format check, so the duplicate message only ever quotes a
        // well-formed name.
        if (_otherNames.Contains(name))
        {
            return "This set already has a parameter named '" + name + "'.";
        }

        if (Choices == ChoicesMode.FixedList && SplitList(FixedChoicesBox.Text).Count == 0)
        {
            return "List at least one choice.";
        }

        if (Choices == ChoicesMode.Table)
        {
            if (ChoiceEntityBox.SelectedItem is not ModelEntityInfo)
            {
                return "Choose the table the choices come from.";
            }

            if (string.IsNullOrWhiteSpace(ValuePathBox.Text) || string.IsNullOrWhiteSpace(LabelPathBox.Text))
            {
                return "A table list needs a value field and a shown field.";
            }
        }

        if (Choices == ChoicesMode.AuthoredList)
        {
            if (_valueRows.Count == 0)
            {
                return "List at least one choice.";
            }

            // A blank value is submitted as EMPTY — which saves cleanly and simply
            // never matches — and a repeated one leaves one of the two unreachable.
            if (_valueRows.Any(r => string.IsNullOrWhiteSpace(r.Value)))
            {
                return "Every choice needs the value it submits.";
            }

            // Values are trimmed before comparing, so "A" and " a" count as the same value.
            var repeated = FirstDuplicate(_valueRows.Select(r => r.Value.Trim()));
            if (repeated != null)
            {
                return "The value '" + repeated + "' is listed twice.";
            }
        }

        if (Filter == FilterMode.Field && string.IsNullOrWhiteSpace(TargetPathBox.Text))
        {
            return "Choose the field the answer is compared with.";
        }

        if (Filter == FilterMode.AuthoredChoices)
        {
            if (_choiceBlocks.Count == 0)
            {
                return "Add at least one choice and what it filters.";
            }

            if (_choiceBlocks.Any(b => string.IsNullOrWhiteSpace(b.Value)))
            {
                return "Every choice needs the answer it stands for.";
            }

            // Answers are trimmed before comparing, as with the value rows, so "Paid " and "paid"
            // collide.
            var repeated = FirstDuplicate(_choiceBlocks.Select(b => b.Value.Trim()));
            if (repeated != null)
            {
                return "Two choices stand for the answer '" + repeated + "'; only the first would ever apply.";
            }
        }

        return null;
    }

    /// <summary>
    /// Change detection compares the JSON of Build's result with _baseline. Any edit that reaches
    /// the built output counts as a change, and undoing it by hand turns the primary button off
    /// again.
    /// </summary>
    private string Signature() => JsonSerializer.Serialize(Build());
}
