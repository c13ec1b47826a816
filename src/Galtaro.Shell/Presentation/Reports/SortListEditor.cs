/*
 * Edits an ordered list of sort terms, one row per term. Load copies the incoming sorts into
 * private nodes and draws the rows. Each row's field box and direction list write straight back
 * into their node and raise Changed. Adding, removing or moving a row goes through Restructured,
 * which redraws every row from the node list before raising Changed. Build reads only the nodes,
 * skipping blank paths and trimming whitespace and trailing dots, so " Customer.Name. " becomes
 * "Customer.Name".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>Editor for a definition's ordered sort rows: fields with source autocomplete,
/// per-row direction, up/down reordering and removal. <see cref="Build"/> yields the model.</summary>
public sealed class SortListEditor : UserControl
{
    /// <summary>
    /// Holds one Grid per node, in the same order as _terms; it is cleared and refilled on every
    /// rebuild.
    /// </summary>
    private readonly StackPanel _rows = new() { Spacing = 6 };
    /// <summary>
    /// The editable state that Build reads; the row controls only mirror it.
    /// </summary>
    private readonly List<SortNode> _terms = [];

    /// <summary>
    /// Candidate paths offered while typing; with the empty default, typing shows no suggestions.
    /// </summary>
    public IReadOnlyList<string> Suggestions { get; set; } = Array.Empty<string>();

    /// <summary>Raised whenever the sorts are edited.</summary>
    public event EventHandler Changed;

    public SortListEditor()
    {
        var add = new Button { Content = "Add sort", HorizontalAlignment = HorizontalAlignment.Left };
        // The new node has a blank path, so it shows an empty row but Build leaves it out until a
        // path is typed.
        add.Click += (_, _) => { _terms.Add(new SortNode()); Restructured(); };

        Content = new StackPanel { Spacing = 6, Children = { _rows, add } };
    }

    /// <summary>Load the editable copy of the definition's sorts.</summary>
    public void Load(IReadOnlyList<QueryDefinitionSort> sorts)
    {
        _terms.Clear();
        // Load redraws the rows but does not raise Changed.
        _terms.AddRange(sorts.Select(s => new SortNode { Path = s.SourcePath, Descending = s.Descending }));
        Rebuild();
    }

    /// <summary>The ordered sorts; blank paths are dropped.</summary>
    public IReadOnlyList<QueryDefinitionSort> Build() =>
        _terms.Where(t => !string.IsNullOrWhiteSpace(t.Path))
            .Select(t => new QueryDefinitionSort
            {
                SourcePath = t.Path.Trim().TrimEnd('.'),
                Descending = t.Descending,
            })
            .ToList();

    // Rows added/removed/reordered: rebuild, then report.
    private void Restructured()
    {
        // A full redraw is needed because each row's label, move-button states and captured index
        // depend on its position.
        Rebuild();
        Changed?.Invoke(this, EventArgs.Empty);
    }

    private void Rebuild()
    {
        _rows.Children.Clear();
        for (var index = 0; index < _terms.Count; index++)
        {
            // Each handler captures its own copy of the position, which stays correct because any
            // reordering triggers a redraw.
            var i = index;
            var term = _terms[index];
            var row = new Grid { ColumnSpacing = 8 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            // Only the first row reads "Sort by"; later rows read "then by".
            var prefix = new TextBlock
            {
                Text = index == 0 ? "Sort by" : "then by",
                MinWidth = 52, Opacity = 0.7, VerticalAlignment = VerticalAlignment.Center,
            };
            row.Children.Add(prefix);

            var field = new AutoSuggestBox { Text = term.Path, PlaceholderText = "Field", HorizontalAlignment = HorizontalAlignment.Stretch };
            field.TextChanged += (sender, args) =>
            {
                var text = sender.Text ?? string.Empty;
                // Only typing refreshes the list; with blank input it shows the first 12
                // suggestions, otherwise up to 12 that contain the text, ignoring case.
                if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
                {
                    var partial = text.Trim();
                    sender.ItemsSource = Suggestions
                        .Where(s => partial.Length == 0 || s.Contains(partial, StringComparison.OrdinalIgnoreCase))
                        .Take(12).ToList();
                }
                // Skips Changed when the text already matches the node, such as when the box is
                // first filled.
                if (string.Equals(text, term.Path, StringComparison.Ordinal)) return;
                term.Path = text;
                Changed?.Invoke(this, EventArgs.Empty);
            };
            Grid.SetColumn(field, 1);
            row.Children.Add(field);

            var direction = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch };
            direction.Items.Add("Ascending");
            direction.Items.Add("Descending");
            // Index 0 means ascending and index 1 means descending, matching the check in the
            // handler below.
            direction.SelectedIndex = term.Descending ? 1 : 0;
            direction.SelectionChanged += (_, _) =>
            {
                var descending = direction.SelectedIndex == 1;
                // Avoids raising Changed when the selection maps to the value already stored.
                if (descending == term.Descending) return;
                term.Descending = descending;
                Changed?.Invoke(this, EventArgs.Empty);
            };
            Grid.SetColumn(direction, 2);
            row.Children.Add(direction);

            var actions = new StackPanel { Orientation = Orientation.Horizontal };
            // Up is disabled on the first row and down on the last, so Swap always gets indices
            // inside the list.
            actions.Children.Add(MoveButton("\uE70E", "Move up", index > 0, () => Swap(i, i - 1)));
            actions.Children.Add(MoveButton("\uE70D", "Move down", index < _terms.Count - 1, () => Swap(i, i + 1)));
            var remove = FilterGroupEditor.TrashButton("Remove this sort");
            // Removing shifts later nodes down, and the redraw gives their rows new indices.
            remove.Click += (_, _) => { _terms.RemoveAt(i); Restructured(); };
            actions.Children.Add(remove);
            Grid.SetColumn(actions, 3);
            row.Children.Add(actions);

            _rows.Children.Add(row);
        }
    }

    private void Swap(int a, int b)
    {
        (_terms[a], _terms[b]) = (_terms[b], _terms[a]);
        Restructured();
    }

    private static HyperlinkButton MoveButton(string glyph, string tooltip, bool enabled, Action move)
    {
        var button = new HyperlinkButton { Padding = new Thickness(4), VerticalAlignment = VerticalAlignment.Center, IsEnabled = enabled };
        // The arrow glyphs are drawn with the theme's symbol font, looked up as a resource.
        button.Content = new FontIcon { Glyph = glyph, FontSize = 12, FontFamily = FilterGroupEditor.Resource<Microsoft.UI.Xaml.Media.FontFamily>("SymbolThemeFontFamily") };
        ToolTipService.SetToolTip(button, tooltip);
        button.Click += (_, _) => move();
        return button;
    }

    private sealed class SortNode
    {
        public string Path = string.Empty;
        public bool Descending;
    }
}
