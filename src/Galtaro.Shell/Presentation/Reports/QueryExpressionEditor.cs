/*
 * Edits a QueryExpression tree as a mutable tree of Node objects and shows one nested set of
 * controls for it. Load converts the incoming expression with ToNode, which runs Shape on every
 * node so each kind's operands and matches are present, and then Rebuild draws the whole tree.
 * Each control writes straight into its Node. Edits that change only a value raise Changed, and
 * edits that change which controls appear call Restructured, which redraws everything first. Build
 * converts the Node tree back, trimming typed paths and dropping options the chosen kind does not
 * use. Field lists for related tables are fetched once per table through FieldsOf and cached in
 * _entityPaths.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// Builds a <c>QueryExpression</c> tree for one query column or grouping — a field, a fixed value, a
/// variable, a calculation, a fallback, a condition, a value from a related table, or a list or
/// total over several rows.
/// </summary>
public sealed class QueryExpressionEditor : UserControl
{
    /// <summary>
    /// The only child of the control; Rebuild empties it and adds the root view again on every
    /// structural change.
    /// </summary>
    private readonly StackPanel _host = new();
    /// <summary>
    /// Field lists of related tables, keyed by table name regardless of case; filled by
    /// LoadPathsAsync and read lazily by suggestion boxes so a late fetch still reaches them.
    /// </summary>
    private readonly Dictionary<string, IReadOnlyList<string>> _entityPaths = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>
    /// The tree being edited; views hold references into it, so it must stay the same instance
    /// between Rebuild calls.
    /// </summary>
    private Node _root = new();

    /// <summary>Field names offered for a plain field reference.</summary>
    public IReadOnlyList<string> RootPaths { get; set; } = Array.Empty<string>();

    /// <summary>Names a bare reference can be typed as — variables and the columns already shaped.</summary>
    public IReadOnlyList<string> References { get; set; } = Array.Empty<string>();

    /// <summary>Field names offered inside a condition.</summary>
    public IReadOnlyList<string> ConditionFields { get; set; } = Array.Empty<string>();

    /// <summary>Parameter placeholders offered inside a condition.</summary>
    public IReadOnlyList<string> ParameterTokens { get; set; } = Array.Empty<string>();

    /// <summary>The tables a nested query can read.</summary>
    public IReadOnlyList<ModelEntityInfo> Entities { get; set; } = Array.Empty<ModelEntityInfo>();

    /// <summary>Field names of the table a nested query reads.</summary>
    public Func<string, Task<IReadOnlyList<string>>>? FieldsOf { get; set; }

    /// <summary>
    /// Content is set once; later redraws replace only the host's children.
    /// </summary>
    public QueryExpressionEditor() => Content = _host;

    /// <summary>Raised whenever the expression changes. Read it with <see cref="Build"/>.</summary>
    public event EventHandler? Changed;

    /// <summary>
    /// A null expression yields a fresh Node whose kind is the enum's default value, with no
    /// operands or matches added beyond what Shape gives that kind.
    /// </summary>
    public void Load(QueryExpression? expression)
    {
        // Replaces the whole tree, so any views built for the previous tree no longer write
        // anywhere that Build reads.
        _root = ToNode(expression);
        // Load does not raise Changed; only user edits do.
        Rebuild();
    }

    /// <summary>
    /// Creates a new expression on each call without changing the Node tree, so it can be called
    /// after every Changed.
    /// </summary>
    public QueryExpression Build() => ToExpression(_root);

    /// <summary>An expression being edited — every kind fills its own fields.</summary>
    private sealed class Node
    {
        /// <summary>
        /// Decides which of the fields below ToExpression reads; the others keep their values while
        /// the kind is switched.
        /// </summary>
        public QueryExpressionKind Kind;
        /// <summary>
        /// Stored exactly as typed; trimming and removing trailing dots happen only in
        /// ToExpression.
        /// </summary>
        public string Text = string.Empty;             // path, reference, or value
        /// <summary>
        /// Only read for Constant: true makes Build write a null value whatever Text holds.
        /// </summary>
        public bool IsNothing;
        /// <summary>
        /// Only used when Kind is Arithmetic.
        /// </summary>
        public QueryArithmeticOperator Operator;
        /// <summary>
        /// Only used when Kind is Aggregate; StringAggregate routes Build to ListExpression and
        /// changes the lookup controls.
        /// </summary>
        public QueryAggregateFunction Function;
        /// <summary>
        /// Child values: at least two for Arithmetic and Coalesce, and exactly then and otherwise
        /// for Conditional, as Shape enforces.
        /// </summary>
        public readonly List<Node> Operands = new();
        /// <summary>
        /// The test of a Conditional, held as the FilterGroup that FilterGroupEditor builds.
        /// </summary>
        public FilterGroup? Condition;

        // A nested query (GroupByResult / Aggregate).
        public string Entity = string.Empty;
        /// <summary>
        /// The related table's field that is taken or totalled; still written by Build when the
        /// view hides it for Count or Exists.
        /// </summary>
        public string SelectPath = string.Empty;
        /// <summary>
        /// Pairs tying related rows to the reported row; Shape keeps at least one for lookup kinds
        /// so the view always shows a row.
        /// </summary>
        public readonly List<Correlation> Correlations = new();
        /// <summary>
        /// Extra filter on related rows, edited by a FilterGroupEditor.
        /// </summary>
        public FilterGroup? LookupFilter;
        /// <summary>
        /// Kept even when the view hides the order editor, but ToLookup writes it only when the
        /// kind or list options use an order.
        /// </summary>
        public IReadOnlyList<QueryDefinitionSort> LookupOrder = Array.Empty<QueryDefinitionSort>();

        // A List query: how its values are laid out, and the total of each.
        public string Separator = string.Empty;        // empty is the default ", "
        /// <summary>
        /// Written to the expression only while HasItemTotal is false.
        /// </summary>
        public bool Distinct;
        /// <summary>
        /// When true, each listed value carries a total, and the list's order and Distinct are left
        /// out of the built expression.
        /// </summary>
        public bool HasItemTotal;
        public QueryAggregateFunction TotalFunction;   // defaults to Sum
        /// <summary>
        /// Field the per-value total is computed over; the view hides it for Count.
        /// </summary>
        public string TotalPath = string.Empty;
        /// <summary>
        /// Text placed between a value and its total; an empty string is written as is.
        /// </summary>
        public string Joiner = "-";
    }

    /// <summary>
    /// One equality between a related table's field and this set's field; a pair blank on both
    /// sides is dropped by ToLookup.
    /// </summary>
    private sealed class Correlation
    {
        public string LookupPath = string.Empty;
        public string OuterPath = string.Empty;
    }

    private static Node ToNode(QueryExpression? e)
    {
        var node = new Node();
        // Null input gives an empty node without running Shape.
        if (e == null) return node;
        node.Kind = e.Kind;
        node.Operator = e.Operator;
        node.Function = e.Function;
        node.Condition = e.Condition;
        // Stores the default ", " as empty, so the separator box shows its placeholder;
        // ListExpression turns empty back into null. So ", " read in is written back as null.
        node.Separator = e.Separator == null || e.Separator == ", " ? string.Empty : e.Separator;
        node.Distinct = e.Distinct;
        // An item total switches the node into per-value mode; without one, HasItemTotal stays
        // false and the total fields keep their defaults.
        if (e.ItemTotal is { } total)
        {
            node.HasItemTotal = true;
            node.TotalFunction = total.Function;
            node.TotalPath = total.Path;
            node.Joiner = total.Joiner;
        }
        // One text field serves every kind: a constant's value, otherwise the path or reference
        // name. A missing value becomes empty text.
        node.Text = e.Kind == QueryExpressionKind.Constant ? e.Value ?? string.Empty : e.Path ?? string.Empty;
        // Keeps a null constant apart from an empty-string constant, which would otherwise both
        // load as empty Text.
        node.IsNothing = e.Kind == QueryExpressionKind.Constant && e.Value is null;
        // Converts operands recursively, so Shape also runs on every nested node.
        node.Operands.AddRange(e.Operands.Select(ToNode));
        if (e.Lookup is { } lookup)
        {
            node.Entity = lookup.Entity;
            node.SelectPath = lookup.SelectPath;
            node.LookupFilter = lookup.Filter;
            node.LookupOrder = lookup.OrderBy;
            node.Correlations.AddRange(lookup.Correlations.Select(c => new Correlation
            {
                LookupPath = c.LookupPath,
                OuterPath = c.OuterPath,
            }));
        }
        // Pads or trims operands and adds a first match so the view can index Operands[0] and
        // Operands[1] and always show a match row.
        Shape(node);
        return node;
    }

    /// <summary>
    /// Only the fields of the node's kind are copied; values typed under another kind stay in the
    /// Node and are not written.
    /// </summary>
    private static QueryExpression ToExpression(Node n) => n.Kind switch
    {
        QueryExpressionKind.Field or QueryExpressionKind.Reference => new() { Kind = n.Kind, Path = n.Text.Trim().TrimEnd('.') },
        QueryExpressionKind.Constant => new() { Kind = n.Kind, Value = n.IsNothing ? null : n.Text },
        QueryExpressionKind.Arithmetic => new()
        {
            Kind = n.Kind,
            Operator = n.Operator,
            Operands = n.Operands.Select(ToExpression).ToList(),
        },
        QueryExpressionKind.Coalesce => new() { Kind = n.Kind, Operands = n.Operands.Select(ToExpression).ToList() },
        QueryExpressionKind.Conditional => new()
        {
            Kind = n.Kind,
            Condition = n.Condition,
            Operands = n.Operands.Select(ToExpression).ToList(),
        },
        QueryExpressionKind.Aggregation => new() { Kind = n.Kind, Lookup = ToLookup(n, sorted: true) },
        QueryExpressionKind.Aggregate when n.Function == QueryAggregateFunction.StringAggregate => ListExpression(n),
        QueryExpressionKind.Aggregate => new() { Kind = n.Kind, Function = n.Function, Lookup = ToLookup(n, sorted: false) },
        _ => new() { Kind = n.Kind },
    };

    /// <summary>
    /// A list keeps an order only as a plain list: with Distinct or an item total, Lookup gets no
    /// OrderBy. For example, Distinct set and HasItemTotal false gives Distinct true and empty
    /// OrderBy, while HasItemTotal true gives Distinct false whatever the checkbox held.
    /// </summary>
    private static QueryExpression ListExpression(Node n)
    {
        return new QueryExpression
        {
            Kind = n.Kind,
            Function = n.Function,
            Lookup = ToLookup(n, sorted: !n.Distinct && !n.HasItemTotal),
            Separator = n.Separator.Length == 0 ? null : n.Separator,
            Distinct = n.Distinct && !n.HasItemTotal,
            ItemTotal = n.HasItemTotal
                ? new QueryListItemTotal
                {
                    Function = n.TotalFunction,
                    Path = n.TotalPath.Trim().TrimEnd('.'),
                    Joiner = n.Joiner,
                }
                : null,
        };
    }

    /// <summary>
    /// Field texts are trimmed and lose trailing dots, so " Product.Sku. " is written as
    /// "Product.Sku".
    /// </summary>
    private static QueryLookup ToLookup(Node n, bool sorted) => new()
    {
        Entity = n.Entity,
        SelectPath = n.SelectPath.Trim().TrimEnd('.'),
        Filter = n.LookupFilter,
        OrderBy = sorted ? n.LookupOrder : Array.Empty<QueryDefinitionSort>(),
        Correlations = n.Correlations
            .Where(c => !string.IsNullOrWhiteSpace(c.LookupPath) || !string.IsNullOrWhiteSpace(c.OuterPath))
            .Select(c => new QueryLookupCorrelation
            {
                LookupPath = c.LookupPath.Trim().TrimEnd('.'),
                OuterPath = c.OuterPath.Trim().TrimEnd('.'),
            })
            .ToList(),
    };

    /// <summary>Keeps each kind's operand rules — at least two values, exactly two for a fallback.</summary>
    private static void Shape(Node n)
    {
        // Runs on load and after every kind change; the extra operands it adds are empty nodes.
        switch (n.Kind)
        {
            // Only pads: a calculation or fallback keeps any operands beyond two.
            case QueryExpressionKind.Coalesce or QueryExpressionKind.Arithmetic:
                while (n.Operands.Count < 2) n.Operands.Add(new Node());
                break;
            // A condition has exactly a then and an otherwise value; extra operands from a former
            // calculation are discarded.
            case QueryExpressionKind.Conditional:
                while (n.Operands.Count < 2) n.Operands.Add(new Node());
                if (n.Operands.Count > 2)
                    n.Operands.RemoveRange(2, n.Operands.Count - 2);
                break;
            // Lookup kinds keep no operands; their values live in the lookup fields instead.
            case QueryExpressionKind.Aggregation or QueryExpressionKind.Aggregate:
                // Operands are cleared here while the lookup fields are left untouched, so
                // switching back and forth keeps the table and matches.
                n.Operands.Clear();
                if (n.Correlations.Count == 0) n.Correlations.Add(new Correlation());
                break;
            default:
                // Field, Reference and Constant have no children.
                n.Operands.Clear();
                break;
        }
    }

    // ---- UI ----

    private sealed record Choice<T>(T Value, string Label)
    {
        /// <summary>
        /// ComboBox shows an item's ToString, so the label is what appears in the list.
        /// </summary>
        public override string ToString() => Label;
    }

    /// <summary>
    /// The kinds offered in the kind box; a kind not listed here shows as the first entry through
    /// Combo's fallback.
    /// </summary>
    private static readonly List<Choice<QueryExpressionKind>> Kinds = new()
    {
        new(QueryExpressionKind.Field, "A field"),
        new(QueryExpressionKind.Reference, "A variable or column of this set"),
        new(QueryExpressionKind.Constant, "A fixed value"),
        new(QueryExpressionKind.Arithmetic, "A calculation"),
        new(QueryExpressionKind.Coalesce, "The first that has a value"),
        new(QueryExpressionKind.Conditional, "One value or another  (if … else)"),
        new(QueryExpressionKind.Aggregation, "A value from a related table"),
        new(QueryExpressionKind.Aggregate, "A total over related rows"),
    };

    private static readonly List<Choice<QueryArithmeticOperator>> ArithmeticOperators = new()
    {
        new(QueryArithmeticOperator.Add, "add  (+)"),
        new(QueryArithmeticOperator.Subtract, "subtract  (−)"),
        new(QueryArithmeticOperator.Multiply, "multiply  (×)"),
        new(QueryArithmeticOperator.Divide, "divide  (÷)"),
    };

    /// <summary>
    /// Choosing StringAggregate adds list options and an order editor, so a function change redraws
    /// the view.
    /// </summary>
    private static readonly List<Choice<QueryAggregateFunction>> AggregateFunctions = new()
    {
        new(QueryAggregateFunction.Sum, "Sum"),
        new(QueryAggregateFunction.Average, "Average"),
        new(QueryAggregateFunction.Min, "Minimum"),
        new(QueryAggregateFunction.Max, "Maximum"),
        new(QueryAggregateFunction.Count, "Count of rows"),
        new(QueryAggregateFunction.StringAggregate, "List of values"),
        new(QueryAggregateFunction.Exists, "Any rows (yes / no)"),
    };

    /// <summary>
    /// The functions offered for a per-value total inside a list; Count hides the field box.
    /// </summary>
    private static readonly List<Choice<QueryAggregateFunction>> TotalFunctions = new()
    {
        new(QueryAggregateFunction.Sum, "Sum"),
        new(QueryAggregateFunction.Count, "Count of rows"),
        new(QueryAggregateFunction.Min, "Minimum"),
        new(QueryAggregateFunction.Max, "Maximum"),
    };

    private void Rebuild()
    {
        // Discards all existing controls; handlers on them keep referencing nodes but no longer
        // fire.
        _host.Children.Clear();
        // The root gets no caption and no remove button, so it can never be deleted.
        _host.Children.Add(NodeView(_root, caption: null, remove: null));
    }

    /// <summary>
    /// Consumers read the new value with Build; no arguments are passed.
    /// </summary>
    private void Edited() => Changed?.Invoke(this, EventArgs.Empty);

    private void Restructured()
    {
        // Redraws before notifying, so handlers that call Build see the same tree the new controls
        // show.
        Rebuild();
        Edited();
    }

    /// <summary>One expression. A calculation shows its values one beneath the other, each removable.</summary>
    private FrameworkElement NodeView(Node node, string? caption, Action? remove)
    {
        var panel = new StackPanel { Spacing = 6 };

        var head = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        if (caption != null)
            head.Children.Add(new TextBlock
            {
                Text = caption,
                MinWidth = 64,
                Opacity = 0.7,
                VerticalAlignment = VerticalAlignment.Center,
            });
        // A kind change first reshapes the node so the redraw finds the operands and matches the
        // new kind needs.
        var kind = Combo(Kinds, node.Kind, 260, value =>
        {
            node.Kind = value;
            Shape(node);
            Restructured();
        });
        head.Children.Add(kind);
        // Changing the operator changes no layout, so it only raises Changed.
        if (node.Kind == QueryExpressionKind.Arithmetic)
            head.Children.Add(Combo(ArithmeticOperators, node.Operator, 150, value =>
            {
                node.Operator = value;
                Edited();
            }));
        if (node.Kind == QueryExpressionKind.Aggregate)
            head.Children.Add(Combo(AggregateFunctions, node.Function, 150, value =>
            {
                node.Function = value;
                Restructured();
            }));
        // A remove button appears only where the parent passes an action, that is for operands
        // beyond the minimum.
        if (remove != null)
        {
            var button = FilterGroupEditor.TrashButton("Remove this value");
            button.Click += (_, _) => remove();
            head.Children.Add(button);
        }
        panel.Children.Add(head);

        switch (node.Kind)
        {
            case QueryExpressionKind.Field:
                panel.Children.Add(Suggest(
                    () => node.Text,
                    "Field — OrderDate, Product.Sku…",
                    () => RootPaths,
                    t => node.Text = t));
                break;
            case QueryExpressionKind.Reference:
                panel.Children.Add(Suggest(
                    () => node.Text,
                    "Variable or column name",
                    () => References,
                    t => node.Text = t));
                break;
            case QueryExpressionKind.Constant:
                panel.Children.Add(ConstantView(node));
                break;
            case QueryExpressionKind.Coalesce or QueryExpressionKind.Arithmetic:
                // Iterates a copy of the operands list.
                foreach (var operand in node.Operands.ToList())
                {
                    // Removal is offered only while more than two values exist, keeping Shape's
                    // minimum of two; with three values each one can be removed, after which the
                    // redraw hides the buttons.
                    Action? drop = node.Operands.Count > 2
                        ? () =>
                        {
                            node.Operands.Remove(operand);
                            Restructured();
                        }
                        : null;
                    panel.Children.Add(Inset(NodeView(operand, null, drop)));
                }
                // Adding a value appends an empty node, whose kind is the enum's default, and
                // redraws.
                var add = new Button
                {
                    Content = node.Kind == QueryExpressionKind.Arithmetic ? "Add a value" : "Add a fallback",
                };
                add.Click += (_, _) =>
                {
                    node.Operands.Add(new Node());
                    Restructured();
                };
                panel.Children.Add(add);
                break;
            case QueryExpressionKind.Conditional:
                panel.Children.Add(Label("When"));
                // The condition is edited by a FilterGroupEditor fed the condition fields and
                // parameter tokens; every change replaces node.Condition with a freshly built
                // group.
                var test = new FilterGroupEditor
                {
                    FieldSuggestions = ConditionFields,
                    ValueSuggestions = ParameterTokens,
                };
                test.Load(node.Condition);
                test.Changed += (_, _) => { node.Condition = test.Build(); Edited(); };
                panel.Children.Add(Inset(test));
                // Safe to index because Shape gives a Conditional exactly two operands.
                panel.Children.Add(Inset(NodeView(node.Operands[0], "then", null)));
                panel.Children.Add(Inset(NodeView(node.Operands[1], "otherwise", null)));
                break;
            case QueryExpressionKind.Aggregate or QueryExpressionKind.Aggregation:
                panel.Children.Add(LookupView(node));
                break;
        }

        return panel;
    }

    private FrameworkElement ConstantView(Node node)
    {
        var row = new Grid { ColumnSpacing = 12 };
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // The box is disabled rather than cleared while Nothing is set, so unchecking restores the
        // earlier text.
        var value = new TextBox
        {
            Text = node.Text,
            PlaceholderText = "Value",
            IsEnabled = !node.IsNothing,
        };
        value.TextChanged += (_, _) =>
        {
            // Skips Changed when the text already matches the node, as when the box reports its
            // initial text.
            if (string.Equals(value.Text, node.Text, StringComparison.Ordinal)) return;
            node.Text = value.Text ?? string.Empty;
            Edited();
        };
        row.Children.Add(value);
        var nothing = new CheckBox
        {
            Content = "Nothing (no value)",
            IsChecked = node.IsNothing,
            VerticalAlignment = VerticalAlignment.Center,
        };
        // Shared by both checkbox events, because checked and unchecked each need the node, box
        // and notification updated.
        void Toggle()
        {
            node.IsNothing = nothing.IsChecked == true;
            value.IsEnabled = !node.IsNothing;
            Edited();
        }
        nothing.Checked += (_, _) => Toggle();
        nothing.Unchecked += (_, _) => Toggle();
        Grid.SetColumn(nothing, 1);
        row.Children.Add(nothing);
        return row;
    }

    private FrameworkElement LookupView(Node node)
    {
        var panel = new StackPanel { Spacing = 6 };

        // Lists the tables from Entities, showing each entry's Label and matching the node by Name
        // regardless of case.
        var table = new ComboBox
        {
            ItemsSource = Entities,
            DisplayMemberPath = nameof(ModelEntityInfo.Label),
            PlaceholderText = "Table",
            MinWidth = 260,
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        // Selected before the handler is attached, so showing the current table raises no change.
        table.SelectedItem = Entities.FirstOrDefault(e =>
            string.Equals(e.Name, node.Entity, StringComparison.OrdinalIgnoreCase));
        table.SelectionChanged += (_, _) =>
        {
            var name = (table.SelectedItem as ModelEntityInfo)?.Name ?? string.Empty;
            // Reselecting the same table is ignored; a real change redraws so field suggestions
            // and the path fetch follow the new table.
            if (string.Equals(name, node.Entity, StringComparison.OrdinalIgnoreCase)) return;
            node.Entity = name;
            Restructured();
        };
        panel.Children.Add(Captioned("From", table));

        // How the related row is matched to the row being reported.
        panel.Children.Add(Label("Matching this row where"));
        // Iterates a copy because the trash handlers remove items from the list.
        foreach (var correlation in node.Correlations.ToList())
        {
            var row = new Grid { ColumnSpacing = 8 };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // The suggestion list is read from the cache at each keystroke, so fields fetched
            // after drawing still appear.
            var lookupPath = Suggest(() => correlation.LookupPath, "its field", () => _entityPaths.TryGetValue(node.Entity, out var p) ? p : Array.Empty<string>(), t => correlation.LookupPath = t);
            row.Children.Add(lookupPath);
            var same = new TextBlock { Text = "=", VerticalAlignment = VerticalAlignment.Center, Opacity = 0.7 };
            Grid.SetColumn(same, 1);
            row.Children.Add(same);
            var outer = Suggest(() => correlation.OuterPath, "this set's field", () => RootPaths, t => correlation.OuterPath = t);
            Grid.SetColumn(outer, 2);
            row.Children.Add(outer);
            // The only match cannot be removed, matching Shape's rule of at least one.
            if (node.Correlations.Count > 1)
            {
                var trash = FilterGroupEditor.TrashButton("Remove this match");
                trash.Click += (_, _) =>
                {
                    node.Correlations.Remove(correlation);
                    Restructured();
                };
                Grid.SetColumn(trash, 3);
                row.Children.Add(trash);
            }
            panel.Children.Add(Inset(row));
        }
        var addMatch = new Button { Content = "Add a match" };
        addMatch.Click += (_, _) =>
        {
            node.Correlations.Add(new Correlation());
            Restructured();
        };
        panel.Children.Add(addMatch);

        panel.Children.Add(Label("Only rows where"));
        // FieldSuggestions is a snapshot taken now; the fetch callback below replaces it once the
        // table's fields arrive.
        var filter = new FilterGroupEditor { FieldSuggestions = Paths(), ValueSuggestions = ParameterTokens };
        filter.Load(node.LookupFilter);
        filter.Changed += (_, _) => { node.LookupFilter = filter.Build(); Edited(); };
        panel.Children.Add(Inset(filter));

        SortListEditor? order = null;
        // listing marks a list of values; taking marks a single value from the first related row.
        var listing = node.Kind == QueryExpressionKind.Aggregate && node.Function == QueryAggregateFunction.StringAggregate;
        var taking = node.Kind == QueryExpressionKind.Aggregation;
        // The order editor appears exactly when ToExpression keeps the order: always for a single
        // related value, and for a list that is neither distinct nor totalled.
        if (taking || (listing && !node.Distinct && !node.HasItemTotal))
        {
            panel.Children.Add(Label(listing ? "Listed in this order" : "Taking the first row in this order"));
            order = new SortListEditor { Suggestions = Paths() };
            order.Load(node.LookupOrder);
            order.Changed += (_, _) => { node.LookupOrder = order.Build(); Edited(); };
            panel.Children.Add(Inset(order));
        }
        // Count and Exists need no field, so the field box is hidden for them only; other totals
        // and single values show it.
        if (node.Kind is not QueryExpressionKind.Aggregate
            || node.Function is not (QueryAggregateFunction.Count or QueryAggregateFunction.Exists))
        {
            panel.Children.Add(Captioned(node.Kind == QueryExpressionKind.Aggregate ? "Of" : "Take",
                Suggest(() => node.SelectPath, "its field", () => Paths(), t => node.SelectPath = t)));
        }

        if (listing)
            panel.Children.Add(ListOptionsView(node, Paths));

        // Fetches a table's fields only once; a cached entry, even an empty one from a failed
        // fetch, is not requested again.
        if (!string.IsNullOrWhiteSpace(node.Entity) && !_entityPaths.ContainsKey(node.Entity))
            _ = LoadPathsAsync(node.Entity, p =>
            {
                // Pushes the fetched list into the editors that took snapshots; the suggestion
                // boxes read the cache themselves.
                filter.FieldSuggestions = p;
                if (order != null) order.Suggestions = p;
            });
        return panel;

        // Reads the cache at call time and gives an empty list for a table not yet fetched or with
        // no name.
        IReadOnlyList<string> Paths() => _entityPaths.TryGetValue(node.Entity, out var p) ? p : Array.Empty<string>();
    }

    /// <summary>A list's layout — its separator, whether it takes each value once, and the total of each.</summary>
    private FrameworkElement ListOptionsView(Node node, Func<IReadOnlyList<string>> paths)
    {
        var panel = new StackPanel { Spacing = 6 };

        // Empty text stands for the default separator, which Build writes as null.
        var separator = new TextBox
        {
            Text = node.Separator,
            PlaceholderText = ",  (comma and space)",
            Width = 160,
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        separator.TextChanged += (_, _) =>
        {
            if (string.Equals(separator.Text, node.Separator, StringComparison.Ordinal)) return;
            node.Separator = separator.Text ?? string.Empty;
            Edited();
        };
        panel.Children.Add(Captioned("Between values", separator));

        var each = new CheckBox { Content = "Each value with its total  (3v-2)", IsChecked = node.HasItemTotal };
        // Toggling the per-value total redraws, since it swaps the Distinct checkbox for the total
        // controls and hides or shows the order editor.
        each.Checked += (_, _) => { node.HasItemTotal = true; Restructured(); };
        each.Unchecked += (_, _) => { node.HasItemTotal = false; Restructured(); };
        panel.Children.Add(each);

        if (node.HasItemTotal)
        {
            var total = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
            total.Children.Add(Combo(TotalFunctions, node.TotalFunction, 150, value =>
            {
                node.TotalFunction = value;
                // Redraws because choosing Count removes the field box and another function brings
                // it back.
                Restructured();
            }));
            if (node.TotalFunction != QueryAggregateFunction.Count)
            {
                // Suggests from the related table's cached fields through the passed function,
                // read at each keystroke.
                var pathBox = Suggest(() => node.TotalPath, "of its field (Quantity…)", paths,
                    t => node.TotalPath = t);
                pathBox.MinWidth = 260;
                total.Children.Add(pathBox);
            }
            var joiner = new TextBox { Text = node.Joiner, PlaceholderText = "-", Width = 60 };
            joiner.TextChanged += (_, _) =>
            {
                if (string.Equals(joiner.Text, node.Joiner, StringComparison.Ordinal)) return;
                node.Joiner = joiner.Text ?? string.Empty;
                Edited();
            };
            ToolTipService.SetToolTip(joiner, "Text between a value and its total");
            total.Children.Add(joiner);
            panel.Children.Add(Inset(total));
        }
        else
        {
            // Offered only without a per-value total, because Build drops Distinct when a total is
            // set.
            var distinct = new CheckBox { Content = "Each value once  (in value order)", IsChecked = node.Distinct };
            distinct.Checked += (_, _) => { node.Distinct = true; Restructured(); };
            distinct.Unchecked += (_, _) => { node.Distinct = false; Restructured(); };
            panel.Children.Add(distinct);
        }
        return panel;
    }

    private async Task LoadPathsAsync(string entity, Action<IReadOnlyList<string>> apply)
    {
        // Without a fetch function nothing is cached, so every redraw calls this again and returns
        // at once.
        if (FieldsOf == null) return;
        IReadOnlyList<string> paths;
        // A failing fetch is treated as a table with no fields; that empty list is cached and not
        // retried.
        try { paths = await FieldsOf(entity); } catch { paths = Array.Empty<string>(); }
        // Cached before apply, so suggestion boxes that read the cache and the editors updated by
        // apply both see the same list.
        _entityPaths[entity] = paths;
        apply(paths);
    }

    private static ComboBox Combo<T>(List<Choice<T>> choices, T current, double minWidth, Action<T> changed)
    {
        var box = new ComboBox
        {
            ItemsSource = choices,
            MinWidth = minWidth,
            VerticalAlignment = VerticalAlignment.Center,
        };
        // A value missing from the list shows the first choice without writing it to the node.
        // SelectedItem is set before the handler is attached, so this raises no change.
        box.SelectedItem = choices.FirstOrDefault(c => EqualityComparer<T>.Default.Equals(c.Value, current))
                           ?? choices[0];
        box.SelectionChanged += (_, _) =>
        {
            // current is captured and updated, so picking the entry already chosen does nothing
            // and only a real change reaches the callback.
            if (box.SelectedItem is Choice<T> { Value: var value } && !EqualityComparer<T>.Default.Equals(value, current))
            {
                current = value;
                changed(value);
            }
        };
        return box;
    }

    private AutoSuggestBox Suggest(Func<string> get, string placeholder, Func<IReadOnlyList<string>> suggestions, Action<string> set)
    {
        var box = new AutoSuggestBox
        {
            Text = get(),
            PlaceholderText = placeholder,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        box.TextChanged += (sender, args) =>
        {
            var text = sender.Text ?? string.Empty;
            // Suggestions are refreshed only for typing; text set by code or by picking a
            // suggestion keeps the list.
            if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
            {
                // Matching is by substring ignoring case; an empty term shows the start of the
                // list. At most 12 entries are shown, so typing "sku" against "Product.Sku" and
                // "SkuCode" lists both.
                var term = text.Trim();
                sender.ItemsSource = suggestions()
                    .Where(s => term.Length == 0 || s.Contains(term, StringComparison.OrdinalIgnoreCase))
                    .Take(12)
                    .ToList();
            }
            // Skips writing and notifying when the text equals the stored value, as when the box
            // reports its initial text; picking a suggestion still writes it.
            if (string.Equals(text, get(), StringComparison.Ordinal)) return;
            set(text);
            Edited();
        };
        return box;
    }

    private static TextBlock Label(string text) => new()
    {
        Text = text,
        Opacity = 0.7,
        FontSize = 12,
        Margin = new Thickness(0, 4, 0, 0),
    };

    private static FrameworkElement Captioned(string caption, FrameworkElement control)
    {
        var row = new Grid { ColumnSpacing = 8 };
        // The 64-pixel caption column matches the minimum caption width in NodeView, so captions
        // line up.
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(64) });
        row.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        row.Children.Add(new TextBlock { Text = caption, Opacity = 0.7, VerticalAlignment = VerticalAlignment.Center });
        Grid.SetColumn(control, 1);
        row.Children.Add(control);
        return row;
    }

    /// <summary>
    /// Indents nested parts and draws a line at their left edge to show nesting.
    /// </summary>
    private static Border Inset(FrameworkElement child) => new()
    {
        Margin = new Thickness(12, 0, 0, 0),
        Padding = new Thickness(10, 4, 0, 4),
        BorderThickness = new Thickness(2, 0, 0, 0),
        BorderBrush = FilterGroupEditor.Resource<Brush>("CardStrokeColorDefaultBrush"),
        Child = child,
    };
}
