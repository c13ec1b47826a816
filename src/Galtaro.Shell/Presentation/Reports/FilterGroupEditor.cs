namespace Galtaro.Shell.Presentation.Reports;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

using Galtaro.Data.Dto.Querying;

/// <summary>
/// A visual editor for a <see cref="FilterGroup"/> tree: each group has an All/Any toggle and
/// can hold rules and nested groups, read top to bottom as a sentence - "All of these are
/// true: Status equals Active · Balance is greater than 100 · Any of these is true: ...".
/// Field and value entry offers the fields and the <c>@Name</c> parameters the report exposes
/// as you type; guessing stays allowed, so a query string can still reference any property or
/// access path. Structure changes rebuild the view; edits only raise <see cref="Changed"/>.
/// </summary>
public sealed class FilterGroupEditor : UserControl
{
    /// <summary>
    /// The operators on offer, with the labels a person reads; the two-value operators (one of,
    /// is between) take a comma-separated value.
    /// </summary>
    private static readonly List<Choice<FilterOperator>> Operators =
    [
        new(FilterOperator.Equal, "equals"),
        new(FilterOperator.NotEqual, "does not equal"),
        new(FilterOperator.GreaterThan, "is greater than  (>)"),
        new(FilterOperator.GreaterThanOrEqual, "is at least  (≥)"),
        new(FilterOperator.LessThan, "is less than  (<)"),
        new(FilterOperator.LessThanOrEqual, "is at most  (≤)"),
        new(FilterOperator.In, "is one of"),
        new(FilterOperator.NotIn, "is not one of"),
        new(FilterOperator.Between, "is between"),
        new(FilterOperator.Contains, "contains"),
        new(FilterOperator.StartsWith, "starts with"),
        new(FilterOperator.EndsWith, "ends with"),
        new(FilterOperator.IsNull, "is empty"),
        new(FilterOperator.IsNotNull, "is not empty"),
    ];

    /// <summary>The two group conditions.</summary>
    private static readonly List<Choice<FilterCondition>> Conditions =
    [
        new(FilterCondition.All, "All of these are true"),
        new(FilterCondition.Any, "Any of these is true"),
    ];

    /// <summary>The names offered as field suggestions; empty until set.</summary>
    public IReadOnlyList<string> FieldSuggestions { get; set; } = [];

    /// <summary>The values offered as rule value suggestions, parameters included.</summary>
    public IReadOnlyList<string> ValueSuggestions { get; set; } = [];

    /// <summary>Host for the rebuilt visual tree.</summary>
    private readonly StackPanel _host = new();

    /// <summary>The editable tree; group objects are the single source of truth.</summary>
    private GroupNode _root = new();

    /// <summary>Shows the host panel as the control's content.</summary>
    public FilterGroupEditor() => Content = _host;

    /// <summary>Raised when any field, operator, value or structure changes.</summary>
    public event EventHandler? Changed;

    /// <summary>Loads a filter group for editing, or starts empty when null.</summary>
    public void Load(FilterGroup? group)
    {
        _root = ToNode(group);
        Rebuild();
    }

    /// <summary>Builds the edited tree into a filter group; null when there's nothing to keep.</summary>
    public FilterGroup? Build() => ToGroup(_root);

    /// <summary>Turns a stored group into the editable tree.</summary>
    private static GroupNode ToNode(FilterGroup? group)
    {
        // A null group yields an empty All group, so Load(null) and Build() agree: an empty tree
        // builds to null.
        var node = new GroupNode { Condition = group?.Condition ?? FilterCondition.All };
        foreach (var rule in group?.Rules ?? [])
        {
            node.Rules.Add(new RuleNode
            {
                Field = rule.Field,
                Operator = rule.Operator,
                Value = rule.Values is { Count: > 0 } values ? string.Join(", ", values) : rule.Value ?? string.Empty,
            });
        }
        foreach (var child in group?.Groups ?? [])
            node.Groups.Add(ToNode(child));
        return node;
    }

    /// <summary>Turns the edited tree back into a stored group, dropping empty entries.</summary>
    private static FilterGroup? ToGroup(GroupNode node)
    {
        // Rules with a blank field are dropped, but their operator and value go with them, so an
        // unfinished line never reaches the stored filter.
        var rules = node.Rules.Where(r => !string.IsNullOrWhiteSpace(r.Field)).Select(ToRule).ToList();
        // Groups that end up empty return null and are filtered out here, so emptiness propagates
        // upward: a group holding only empty groups is itself dropped, and an empty root makes
        // Build return null.
        var groups = node.Groups.Select(ToGroup).Where(g => g is not null).Select(g => g!).ToList();
        return rules.Count == 0 && groups.Count == 0 ? null
            : new FilterGroup { Condition = node.Condition, Rules = rules, Groups = groups };
    }

    /// <summary>Turns one editable rule into its stored form.</summary>
    private static FilterRule ToRule(RuleNode node)
    {
        // Trailing dots are dropped so a half-typed access path such as "Customer." still stores
        // as "Customer"; surrounding spaces go first so a path like "Customer. " loses its dot as
        // well.
        string field = node.Field.Trim().TrimEnd('.');
        string value = node.Value.Trim();
        if (node.Operator is FilterOperator.IsNull or FilterOperator.IsNotNull)
            return new FilterRule { Field = field, Operator = node.Operator };
        if (node.Operator is FilterOperator.In or FilterOperator.NotIn or FilterOperator.Between)
        {
            // A lone @Name stays the shared parameter the saved report's tabs bind,
            // rather than one parameter per item.
            var parts = value.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            // Only a single entry starting with @ stays a scalar Value; "@A, @B" or "x" alone
            // becomes a Values list. Empty entries are removed first, so "@Ids, " still counts as
            // the lone parameter.
            return parts is [{ Length: > 0 } name] && name.StartsWith('@')
                ? new FilterRule { Field = field, Operator = node.Operator, Value = name }
                : new FilterRule { Field = field, Operator = node.Operator, Values = parts };
        }
        // An empty value is stored as null rather than "", so a blank box round-trips as no value.
        return new FilterRule { Field = field, Operator = node.Operator, Value = value.Length == 0 ? null : value };
    }

    /// <summary>Redraws the whole tree from the node model.</summary>
    private void Rebuild()
    {
        // Every view is discarded and recreated from the nodes; no control keeps state beyond what
        // its handlers write back into the model.
        _host.Children.Clear();
        _host.Children.Add(GroupView(_root, parent: null));
    }

    /// <summary>Raises <see cref="Changed"/>.</summary>
    private void Edited() => Changed?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Raises <see cref="Changed"/> after a structural edit that must rebuild - the backing
    /// collections were already updated. Field, operator and value edits never rebuild, so
    /// keyboard focus survives ordinary typing.
    /// </summary>
    private void Restructured()
    {
        Rebuild();
        Edited();
    }

    /// <summary>One group's card: its header line, its rules, and its nested groups.</summary>
    private FrameworkElement GroupView(GroupNode group, GroupNode? parent)
    {
        var card = new StackPanel { Spacing = 6 };

        var header = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        var condition = new ComboBox
        {
            ItemsSource = Conditions,
            MinWidth = 200,
            VerticalAlignment = VerticalAlignment.Center,
            SelectedItem = Conditions.First(c => c.Value == group.Condition),
        };
        condition.SelectionChanged += (_, _) =>
        {
            // The equality check keeps the initial SelectedItem assignment and reselecting the
            // same entry from raising Changed.
            if (condition.SelectedItem is Choice<FilterCondition> choice && choice.Value != group.Condition)
            {
                group.Condition = choice.Value;
                Edited();
            }
        };
        header.Children.Add(condition);

        var add = new Button { Content = "Add condition" };
        add.Click += (_, _) =>
        {
            group.Rules.Add(new());
            Restructured();
        };
        header.Children.Add(add);

        var addGroup = new Button { Content = "Add group" };
        ToolTipService.SetToolTip(addGroup, "A nested set of conditions with its own All/Any");
        addGroup.Click += (_, _) =>
        {
            // A new nested group starts with the opposite condition of its parent and one blank
            // rule, since the same condition would read no differently from adding rules to the
            // parent.
            group.Groups.Add(new() { Condition = group.Condition == FilterCondition.All ? FilterCondition.Any : FilterCondition.All, Rules = { new() } });
            Restructured();
        };
        header.Children.Add(addGroup);

        // The root has no parent and so no remove button; it can be emptied but never removed.
        if (parent is not null)
        {
            var removeGroup = TrashButton("Remove this group");
            removeGroup.Click += (_, _) =>
            {
                // Removing the group from its parent's list is enough, since the model is the
                // source of truth and the rebuild redraws from it.
                parent.Groups.Remove(group);
                Restructured();
            };
            header.Children.Add(removeGroup);
        }
        card.Children.Add(header);

        foreach (var rule in group.Rules)
            card.Children.Add(RuleView(rule, group));
        foreach (var child in group.Groups)
            card.Children.Add(GroupView(child, group));

        // Only nested groups get the indented left rule, so depth reads as indentation.
        if (parent is null)
            return card;
        return new Border
        {
            Margin = new Thickness(12, 2, 0, 2),
            Padding = new Thickness(10, 6, 0, 6),
            BorderThickness = new Thickness(2, 0, 0, 0),
            BorderBrush = Resource<Brush>("CardStrokeColorDefaultBrush"),
            Child = card,
        };
    }

    /// <summary>One rule's line: field, operator, value, remove.</summary>
    private FrameworkElement RuleView(RuleNode rule, GroupNode group)
    {
        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new() { Width = new GridLength(2, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new() { Width = new GridLength(1.4, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new() { Width = new GridLength(2, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new() { Width = GridLength.Auto });

        var field = SuggestBox(
            () => rule.Field,
            "Field",
            () => FieldSuggestions,
            text => rule.Field = text);
        Grid.SetColumn(field, 0);
        grid.Children.Add(field);

        var value = SuggestBox(
            () => rule.Value,
            "Value, or @Parameter",
            () => ValueSuggestions,
            text => rule.Value = text);
        Grid.SetColumn(value, 2);

        // The value box hides for the empty checks and hints at the shape the operator expects.
        void FitValueBox()
        {
            value.Visibility = rule.Operator is FilterOperator.IsNull or FilterOperator.IsNotNull
                ? Visibility.Collapsed
                : Visibility.Visible;
            value.PlaceholderText = rule.Operator switch
            {
                FilterOperator.In or FilterOperator.NotIn => "a, b, c  or  @Parameter",
                FilterOperator.Between => "from, to",
                _ => "Value, or @Parameter",
            };
        }

        var op = new ComboBox
        {
            ItemsSource = Operators,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        // An operator missing from the list falls back to "equals" in the view, but the model
        // keeps its value until the user picks another.
        op.SelectedItem = Operators.FirstOrDefault(o => o.Value == rule.Operator) ?? Operators[0];
        op.SelectionChanged += (_, _) =>
        {
            // Same guard as the group toggle: only a real operator change updates the value box
            // and raises Changed.
            if (op.SelectedItem is Choice<FilterOperator> choice && choice.Value != rule.Operator)
            {
                rule.Operator = choice.Value;
                FitValueBox();
                Edited();
            }
        };
        // Runs once before display so the value box starts hidden or hinted to match the loaded
        // operator.
        FitValueBox();
        Grid.SetColumn(op, 1);
        grid.Children.Add(op);

        grid.Children.Add(value);

        var remove = TrashButton("Remove this condition");
        remove.Click += (_, _) =>
        {
            // Removing a rule rebuilds the whole tree, so focus is lost here but not during
            // ordinary typing.
            group.Rules.Remove(rule);
            Restructured();
        };
        Grid.SetColumn(remove, 3);
        grid.Children.Add(remove);
        return grid;
    }

    /// <summary>A suggestion box bound to a field, with typing filtering the suggestion list.</summary>
    private AutoSuggestBox SuggestBox(Func<string> get, string placeholder, Func<IReadOnlyList<string>> suggestions, Action<string> set)
    {
        var box = new AutoSuggestBox
        {
            Text = get(),
            PlaceholderText = placeholder,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        box.TextChanged += (sender, args) =>
        {
            string text = sender.Text ?? string.Empty;
            // Suggestions refilter only on typing, so choosing a suggestion does not replace the
            // list under the pointer.
            if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
            {
                string term = text.Trim();
                // At most 12 matches are shown; an empty term lists the first 12 suggestions.
                sender.ItemsSource = suggestions()
                    .Where(s => term.Length == 0 || s.Contains(term, StringComparison.OrdinalIgnoreCase))
                    .Take(12)
                    .ToList();
            }

            // Programmatic sets and suggestion picks also fire TextChanged; comparing with the
            // model first means Changed is raised only when the text really differs, so loading a
            // box does not count as an edit.
            if (!string.Equals(text, get(), StringComparison.Ordinal))
            {
                set(text);
                Edited();
            }
        };
        return box;
    }

    /// <summary>A small borderless remove/delete button with a trash glyph.</summary>
    internal static HyperlinkButton TrashButton(string tooltip)
    {
        var button = new HyperlinkButton
        {
            Padding = new Thickness(4),
            VerticalAlignment = VerticalAlignment.Center,
            Content = new FontIcon
            {
                Glyph = "\uE74D",
                FontSize = 12,
                FontFamily = Resource<FontFamily>("SymbolThemeFontFamily"),
            },
        };
        ToolTipService.SetToolTip(button, tooltip);
        return button;
    }

    /// <summary>A theme resource by key, or null when the app doesn't define it.</summary>
    internal static T? Resource<T>(string key) where T : class =>
        Application.Current.Resources.TryGetValue(key, out object? value) ? value as T : null;

    /// <summary>One editable rule.</summary>
    private sealed class RuleNode
    {
        public FilterOperator Operator;
        public string Field = string.Empty;
        public string Value = string.Empty;
    }

    /// <summary>One editable group with its rules and nested groups.</summary>
    private sealed class GroupNode
    {
        public FilterCondition Condition;
        public readonly List<RuleNode> Rules = [];
        public readonly List<GroupNode> Groups = [];
    }

    /// <summary>A label paired with the value it stands for; the ComboBox's display text.</summary>
    private sealed record Choice<T>(T Value, string Label)
    {
        /// <summary>What the ComboBox shows for this entry.</summary>
        public override string ToString() => Label;
    }
}
