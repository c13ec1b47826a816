/*
 * Edits one field of a report set: either a source path with an optional total, or a computed
 * expression. The constructor fills the choices and the expression editor from the SetContext,
 * loads the given field, records a JSON baseline of that state and only then lets Refresh run.
 * Each edit calls Refresh, which rebuilds the field, shows its preview and the first problem, and
 * enables OK only when the field differs from the baseline and has no problem. Clicking OK stores
 * the rebuilt field in Result.
 */
namespace Galtaro.Shell.Presentation.Reports;

using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Querying;
using Galtaro.Shell.Helpers;

///<summary>
/// One field of a report set — a column or a variable: an ordinary field with an optional total,
/// or a computed value built from an expression.
/// </summary>
public sealed partial class QueryComputedValueDialog : ContentDialog
{
    /// <summary>
    /// Example: "Net total" and "_tmp" match, while "2nd" and "a-b" fail because of the first
    /// character and the hyphen.
    /// </summary>
    private static readonly Regex NamePattern = new("^[A-Za-z_][A-Za-z0-9_ ]*$", RegexOptions.Compiled);

    /// <summary>
    /// Null when adding; then Build starts from a new field, and Problem checks every name against
    /// NamePattern.
    /// </summary>
    private readonly QueryDefinitionField? _field;
    private readonly bool _isVariable;
    /// <summary>
    /// Case-insensitive, so "Total" clashes with an existing "total".
    /// </summary>
    private readonly HashSet<string> _takenNames;
    private readonly IReadOnlyList<string> _rootPaths;
    /// <summary>
    /// Compared with Signature() in Refresh to tell whether the user changed anything since
    /// loading.
    /// </summary>
    private readonly string _baseline;
    /// <summary>
    /// Stays false while the constructor sets up controls, so change handlers fired meanwhile skip
    /// Refresh until the baseline exists.
    /// </summary>
    private bool _ready;

    public QueryComputedValueDialog(QueryDefinitionField? field, bool isVariable, IEnumerable<string> takenNames, SetContext context)
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);
        _field = field;
        _isVariable = isVariable;
        _takenNames = new HashSet<string>(takenNames, StringComparer.OrdinalIgnoreCase);
        _rootPaths = context.RootPaths;

        var noun = isVariable ? "variable" : "field";
        Title = field == null ? $"Add {noun}" : $"Edit {noun}";
        NameLabel.Text = isVariable ? "Variable name" : "Column name (what a report binds)";
        PathLabel.Text = string.IsNullOrWhiteSpace(context.RootEntity) ? "Field" : $"Field of {context.RootEntity}";

        SourceModeBox.ItemsSource = new List<Choice<bool>>
        {
            new(false, string.IsNullOrWhiteSpace(context.RootEntity) ? "A field" : $"A field of {context.RootEntity}"),
            new(true, "Computed — a calculation, a fallback, an if/else, or a value from a related table"),
        };
        AggregateBox.ItemsSource = new List<Choice<QueryAggregateFunction?>>
        {
            new(null, "No total — one value per row"),
            new(QueryAggregateFunction.Sum, "Sum"),
            new(QueryAggregateFunction.Average, "Average"),
            new(QueryAggregateFunction.Minimum, "Minimum"),
            new(QueryAggregateFunction.Maximum, "Maximum"),
            new(QueryAggregateFunction.Count, "Count of rows"),
        };
        AggregateBox.Visibility = isVariable ? Visibility.Collapsed : Visibility.Visible;

        ExpressionEditor.RootPaths = context.RootPaths;
        ExpressionEditor.References = context.References;
        // Merges column names, root paths and parameter tokens, dropping case-insensitive
        // duplicates and keeping the first spelling.
        ExpressionEditor.ConditionFields = context.ColumnNames.Concat(context.RootPaths).Concat(context.ParameterTokens).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        ExpressionEditor.ParameterTokens = context.ParameterTokens;
        ExpressionEditor.Entities = context.Entities;
        ExpressionEditor.FieldsOf = context.FieldsOf;

        NameBox.Text = field?.ColumnName ?? string.Empty;
        PathBox.Text = field?.SourcePath ?? string.Empty;
        // A loaded expression opens the dialog in Computed mode.
        Select(SourceModeBox, field?.Expression is not null);
        // Variables carry no total, so their box is set to the "No total" entry.
        Select(AggregateBox, isVariable ? null : field?.Aggregate);
        ExpressionEditor.Load(field?.Expression);
        // Taken after every control is loaded, so the loaded values alone never count as a change.
        _baseline = Signature();
        _ready = true;
        Refresh();

        // Built on confirmation, so the dialog answers with the field as it is at that moment.
        PrimaryButtonClick += (_, _) => Result = Build();
    }

    /// <summary>The field as the dialog will hand it back.</summary>
    public QueryDefinitionField Result { get; private set; } = default!;

    /// <summary>Switches the dialog to Computed mode carrying <paramref name="seed"/>.</summary>
    public void StartComputed(QueryExpression seed)
    {
        // After this Refresh, OK can become enabled because the seeded expression normally differs
        // from the baseline.
        Select(SourceModeBox, true);
        ExpressionEditor.Load(seed);
        Refresh();
    }

    private static void Select<T>(ComboBox box, T value)
    {
        // Picks the choice equal to value, or else the first choice. For example, a null aggregate
        // selects "No total". If the item source is not a list of Choice<T>, the selection becomes
        // null.
        box.SelectedItem = (box.ItemsSource as IEnumerable<Choice<T>>)?.FirstOrDefault(c => EqualityComparer<T>.Default.Equals(c.Value, value))
            ?? (box.ItemsSource as IEnumerable<Choice<T>>)?.FirstOrDefault();
    }

    private bool IsComputed => SourceModeBox.SelectedItem is Choice<bool> c && c.Value;

    /// <summary>
    /// Null for variables whatever the hidden box holds.
    /// </summary>
    private QueryAggregateFunction? Aggregate
        => _isVariable ? null : (AggregateBox.SelectedItem as Choice<QueryAggregateFunction?>)?.Value;

    private void Field_TextChanged(object sender, TextChangedEventArgs e) => Refresh();
    private void Field_SelectionChanged(object sender, SelectionChangedEventArgs e) => Refresh();
    private void Expression_Changed(object? sender, EventArgs e) => Refresh();

    private void Path_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typed text refilters the suggestions. Empty text lists the first 12 root paths;
        // otherwise the list holds up to 12 paths that contain the text, ignoring case.
        if (args.Reason == AutoSuggestionBoxTextChangeReason.UserInput)
        {
            var typed = (sender.Text ?? string.Empty).Trim();
            sender.ItemsSource = _rootPaths.Where(p => typed.Length == 0 || p.Contains(typed, StringComparison.OrdinalIgnoreCase))
                .Take(12).ToList();
        }
        Refresh();
    }

    /// <summary>Shows the parts that fit the chosen mode and total, the preview and the first problem,
    /// and enables OK once something changed and nothing is missing.</summary>
    private void Refresh()
    {
        if (!_ready) { return; }
        var computed = IsComputed;
        PathBox.Visibility = computed ? Visibility.Collapsed : Visibility.Visible;
        ExpressionHost.Visibility = computed ? Visibility.Visible : Visibility.Collapsed;
        AggregateNote.Visibility = Aggregate.HasValue ? Visibility.Visible : Visibility.Collapsed;

        var built = Build();
        var text = QueryExpressionText.Describe(built);
        PreviewText.Text = computed && text.Length > 0 ? $"= {text}" : string.Empty;

        var problem = Problem(built);
        var changed = !string.Equals(Signature(), _baseline, StringComparison.Ordinal);
        ErrorText.Text = problem ?? string.Empty;
        // The text is always set, but shown only after a change, so a new Add dialog does not open
        // with "Give the variable a name."
        ErrorText.Visibility = problem != null && changed ? Visibility.Visible : Visibility.Collapsed;
        IsPrimaryButtonEnabled = changed && problem == null;
    }

    private string? Problem(QueryDefinitionField built)
    {
        var noun = _isVariable ? "variable" : "column";
        if (built.ColumnName.Length == 0) { return $"Give the {noun} a name."; }
        // A name left as it was loaded skips the pattern check, so an existing name that doesn't
        // fit the pattern can still be saved.
        if (!string.Equals(built.ColumnName, _field?.ColumnName, StringComparison.Ordinal)
            && !NamePattern.IsMatch(built.ColumnName))
        { return "A name starts with a letter and holds letters, digits, spaces and underscores."; }
        if (_takenNames.Contains(built.ColumnName)) { return $"This set already has a column or variable named '{built.ColumnName}'."; }
        // Computed fields are judged only by their expression, since Build clears their source
        // path.
        if (built.Expression != null) { return Incomplete(built.Expression); }
        return string.IsNullOrWhiteSpace(built.SourcePath) ? "Choose the field." : null;
    }

    /// <summary>The first thing that keeps an expression, or one of its operands, from being complete.</summary>
    private static string? Incomplete(QueryExpression e)
    {
        switch (e.Kind)
        {
            case QueryExpressionKind.Column when string.IsNullOrWhiteSpace(e.Path):
                return "A field is not chosen yet.";
            case QueryExpressionKind.Reference when string.IsNullOrWhiteSpace(e.Path):
                return "A variable or column is not chosen yet.";
            case QueryExpressionKind.Conditional when e.Condition == null:
                return "An if/else needs its test.";
            case QueryExpressionKind.Lookup:
            case QueryExpressionKind.LookupAggregate:
                if (string.IsNullOrWhiteSpace(e.Lookup?.Entity)) { return "Choose the related table."; }
                // Needs at least one correlation, and each correlation needs both its lookup side
                // and its outer side.
                if (e.Lookup!.Correlations.Count == 0 || e.Lookup.Correlations.Any(c => string.IsNullOrWhiteSpace(c.LookupPath) || string.IsNullOrWhiteSpace(c.OuterPath)))
                { return $"Say how {e.Lookup.Entity} matches this row (its field = this set's field)."; }
                // Count and Exists lookup totals need no selected field; other lookups do.
                if (string.IsNullOrWhiteSpace(e.Lookup.SelectPath) && !(e.Kind == QueryExpressionKind.LookupAggregate && e.Function is QueryAggregateFunction.Count or QueryAggregateFunction.Exists))
                { return $"Choose which field of {e.Lookup.Entity} to take."; }
                break;
        }
        // Runs after the node's own check, so the node's problem is reported before any operand's,
        // and operands are checked depth-first in order.
        foreach (var operand in e.Operands)
        {
            var problem = Incomplete(operand);
            if (problem != null) { return problem; }
        }
        return null;
    }

    /// <summary>
    /// Ordinal comparison of this JSON means any change, even of letter case, enables OK.
    /// Whitespace that Build trims away does not count as a change.
    /// </summary>
    private string Signature() => System.Text.Json.JsonSerializer.Serialize(Build());

    private QueryDefinitionField Build()
    {
        var computed = IsComputed;
        // The with-expression keeps any other properties of the loaded field.
        return (_field ?? new QueryDefinitionField()) with
        {
            ColumnName = (NameBox.Text ?? string.Empty).Trim(),
            SourcePath = computed ? string.Empty : (PathBox.Text ?? string.Empty).Trim().TrimEnd('.'),
            Expression = computed ? ExpressionEditor.Build() : null,
            Aggregate = Aggregate,
        };
    }

    private sealed record Choice<T>(T Value, string Label)
    {
        /// <summary>
        /// The combo boxes display Label because they show each item's ToString.
        /// </summary>
        public override string ToString() => Label;
    }

    /// <summary>What the editor needs to know about the set it sits inside.</summary>
    public sealed record SetContext(
        string RootEntity,
        IReadOnlyList<string> RootPaths,
        IReadOnlyList<string> References,
        IReadOnlyList<string> ColumnNames,
        IReadOnlyList<string> ParameterTokens,
        IReadOnlyList<ModelEntityInfo> Entities,
        Func<string, Task<IReadOnlyList<string>>> FieldsOf);
}
