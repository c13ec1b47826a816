/*
 * Edits one query parameter together with its filter binding and optional choice source, working
 * on the wire types rather than on a view model. The constructor fills each combo box, infers
 * which choices mode and filter mode the existing data implies, loads value rows and choice
 * blocks, and records a baseline signature. Only after that does it set the ready flag, so later
 * mode switches can seed rows. Every field edit routes through Refresh, and the primary button
 * stores the output of Build in Result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Windows.Foundation;
using Galtaro.Data.Dto.Querying;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>
/// The query-parameter editor, bound to the wire shape
/// (QueryParameter / QueryParameterBinding).
/// </summary>
public sealed partial class QueryParameterDialog : ContentDialog
{
    private const double PlainWidth = 540;
    private const double ChoiceFiltersWidth = 820;

    private readonly QueryParameter? _parameter;
    private readonly QueryParameterBinding? _binding;
    private readonly QueryParameterOptionSource? _source;
    private readonly HashSet<string> _otherNames;
    private readonly HashSet<string> _columnNames;
    private readonly List<string> _fieldSuggestions;
    private readonly List<string> _choiceFieldSuggestions;
    private readonly List<string> _tokenSuggestions;
    /// <summary>
    /// When true the parameter name is locked, because renaming it would orphan the tokens that
    /// refer to it.
    /// </summary>
    private readonly bool _usedAsToken;
    private readonly List<ValueRow> _valueRows = new();
    private readonly List<ChoiceBlock> _choiceBlocks = new();
    /// <summary>
    /// Captured by Signature once every control and row is populated, so it reflects the state the
    /// dialog opened with.
    /// </summary>
    private readonly string _baseline;
    /// <summary>
    /// Stays false while the constructor is still populating controls, so selection events raised
    /// by that setup do not seed rows.
    /// </summary>
    private readonly bool _ready;

    public QueryParameterDialog(
        QueryParameter? parameter,
        QueryParameterBinding? binding,
        QueryParameterOptionSource? source,
        IEnumerable<string> otherNames,
        IEnumerable<string> columnNames,
        IEnumerable<string> pathColumnNames,
        string? rootEntity,
        IReadOnlyList<ModelEntityInfo> entities,
        IReadOnlyList<ModelFieldInfo> rootFields,
        bool usedAsToken)
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);
        _parameter = parameter;
        _binding = binding;
        _source = source;
        // With OrdinalIgnoreCase, "Region" and "region" count as the same name.
        _otherNames = new HashSet<string>(otherNames, StringComparer.OrdinalIgnoreCase);
        _columnNames = new HashSet<string>(columnNames, StringComparer.OrdinalIgnoreCase);
        _usedAsToken = usedAsToken;
        // Collection fields are dropped, and navigation fields get a trailing dot. A navigation
        // field Customer is suggested as "Customer." so the author can continue the path.
        _fieldSuggestions = rootFields
            .Where(f => !f.IsCollection)
            .Select(f => f.IsNavigation ? f.Name + "." : f.Name)
            .OrderBy(n => n, StringComparer.OrdinalIgnoreCase)
            .ToList();
        // What the model says about the fields (match = column) plus what
        // the columns already exposed by the data pipeline say - so a rule
        // that filters a pipeline column of that name always resolves.
        _choiceFieldSuggestions = pathColumnNames.Concat(_fieldSuggestions).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
        // For other names {"to", "From"} this yields "@From", "@to", sorted ignoring case.
        _tokenSuggestions = _otherNames.Select(n => "@" + n).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        Title = parameter is null ? "Add parameter" : "Edit parameter";
        TargetPathLabel.Text = string.IsNullOrWhiteSpace(rootEntity) ? "Field" : "Field of " + rootEntity;
        TypeBox.ItemsSource = new List<Choice<FieldDataType>>
        {
            new(FieldDataType.String, "Text"),
            new(FieldDataType.Number, "Number"),
            new(FieldDataType.Date, "Date"),
            new(FieldDataType.Boolean, "Yes / No"),
            new(FieldDataType.Guid, "Guid"),
        };
        OperatorBox.ItemsSource = new List<Choice<FilterOperator>>
        {
            new(FilterOperator.Equals, "equals"),
            new(FilterOperator.NotEquals, "does not equal"),
            new(FilterOperator.GreaterThanOrEqual, "on or after  (≥)"),
            new(FilterOperator.GreaterThan, "after  (>)"),
            new(FilterOperator.LessThanOrEqual, "on or before  (≤)"),
            new(FilterOperator.LessThan, "before  (<)"),
            new(FilterOperator.In, "is one of"),
            new(FilterOperator.NotIn, "is not one of"),
            new(FilterOperator.Contains, "contains"),
            new(FilterOperator.StartsWith, "starts with"),
            new(FilterOperator.EndsWith, "ends with"),
        };
        var choicesModes = new List<Choice<ChoicesMode>>
        {
            new(ChoicesMode.None, "None — the user types or picks a value"),
            new(ChoicesMode.FixedList, "A fixed list"),
            new(ChoicesMode.AuthoredList, "A fixed list of values with labels (1 = Order date…)"),
            new(ChoicesMode.Table, "A table (companies, order statuses…)"),
        };
        ChoicesModeBox.ItemsSource = choicesModes;
        var filterModes = new List<Choice<FilterMode>>
        {
            new(FilterMode.SameNamedColumn, "The column with the same name as the parameter"),
            new(FilterMode.Field, "A field I choose"),
            new(FilterMode.AuthoredChoices, "A filter for each choice (Paid = Balance is 0)"),
        };
        FilterModeBox.ItemsSource = filterModes;
        ChoiceEntityBox.ItemsSource = entities;
        NameBox.Text = parameter?.Name ?? string.Empty;
        NameBox.IsReadOnly = usedAsToken;
        LabelBox.Text = parameter?.Label ?? string.Empty;
        DefaultBox.Text = parameter?.DefaultValue ?? string.Empty;
        RequiredBox.IsChecked = parameter?.Required == true;
        MultipleBox.IsChecked = parameter?.IsMultiple == true;
        // A new parameter, or one whose type is Unknown, starts as Text.
        Select(TypeBox, parameter is null || parameter.DataType == FieldDataType.Unknown ? FieldDataType.String : parameter.DataType);

        // Checks run in order of precedence. A source with authored values wins even if it also
        // names an entity, then a source entity, then plain options. For example, two values plus
        // an entity gives AuthoredList.
        var choices = source is { Values.Count: > 0 } ? ChoicesMode.AuthoredList
            : !string.IsNullOrWhiteSpace(source?.Entity) ? ChoicesMode.Table
            : parameter?.Options is { Count: > 0 } ? ChoicesMode.FixedList
            : ChoicesMode.None;
        Select(ChoicesModeBox, choices);
        FixedChoicesBox.Text = string.Join(", ", parameter?.Options ?? Array.Empty<string>());
        // Matched ignoring case; this is null when no entity has that name, leaving the box empty.
        ChoiceEntityBox.SelectedItem = entities.FirstOrDefault(e => string.Equals(e.Name, source?.Entity, StringComparison.OrdinalIgnoreCase));
        // Without a source these default to "Id" and "Name".
        ValuePathBox.Text = source?.ValuePath ?? "Id";
        LabelPathBox.Text = source?.LabelPath ?? "Name";

        // Per-choice option bindings take precedence. Otherwise a blank or whitespace target path
        // means the parameter filters the column of its own name.
        var filter = binding is { Options.Count: > 0 } ? FilterMode.AuthoredChoices
            : string.IsNullOrWhiteSpace(binding?.TargetPath) ? FilterMode.SameNamedColumn
            : FilterMode.Field;
        Select(FilterModeBox, filter);
        TargetPathBox.Text = binding?.TargetPath ?? string.Empty;
        Select(OperatorBox, binding?.Operator ?? FilterOperator.Equals);
        _valueRows.AddRange((source?.Values ?? Array.Empty<ParameterOption>()).Select(v => new ValueRow { Value = v.Value, Label = v.Label }));
        RebuildValueRows();
        foreach (var block in binding?.Options ?? Array.Empty<ParameterOptionBinding>())
        {
            AddChoiceBlock(block);
        }

        // Taken before _ready is set, so nothing seeded by a mode change is counted as part of the
        // starting state.
        _baseline = Signature();
        _ready = true;
        Refresh();
        // Result is only assigned on the primary button, so it stays null when the dialog is
        // cancelled.
        PrimaryButtonClick += (_, _) => Result = Build();
    }

    public ParameterResult? Result { get; private set; }

    private static void Select<T>(ComboBox box, T value)
    {
        // If the value has no matching item, the first item is selected instead. If ItemsSource
        // does not hold Choice<T> items, the selection becomes null.
        box.SelectedItem = (box.ItemsSource as IEnumerable<Choice<T>>)?.FirstOrDefault(c => EqualityComparer<T>.Default.Equals(c.Value, value))
                           ?? (box.ItemsSource as IEnumerable<Choice<T>>)?.FirstOrDefault();
    }

    /// <summary>
    /// The fallback covers an empty selection or an item of a different type.
    /// </summary>
    private static T Selected<T>(ComboBox box, T fallback) => box.SelectedItem is Choice<T> c ? c.Value : fallback;
    private ChoicesMode Choices => Selected(ChoicesModeBox, ChoicesMode.None);
    private FilterMode Filter => Selected(FilterModeBox, FilterMode.SameNamedColumn);
    /// <summary>
    /// Surrounding whitespace is trimmed, so " id " is treated as "id".
    /// </summary>
    private string ParameterName => (NameBox.Text ?? string.Empty).Trim();

    private void Field_TextChanged(object sender, TextChangedEventArgs e) => Refresh();
    private void Field_SelectionChanged(object sender, SelectionChangedEventArgs e) => Refresh();
    private void Field_Toggled(object sender, RoutedEventArgs e) => Refresh();

    private void Mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The ready check lets the constructor's own Select calls refresh the dialog without
        // seeding rows.
        if (_ready)
        {
            SeedForModes();
        }

        Refresh();
    }

    private void AddValue_Click(object sender, RoutedEventArgs e)
    {
        // Appends a blank row; the rows are rebuilt so the new one appears before Refresh
        // re-evaluates the dialog.
        _valueRows.Add(new ValueRow());
        RebuildValueRows();
        Refresh();
    }

    /// <summary>
    /// Choosing a mode that needs rows the parameter does not have yet
    /// seeds them from the choices already known, or hands over one empty,
    /// ready-to-fill row rather than leaving the author to hunt for the add button.
    /// </summary>
    private void SeedForModes()
    {
        // Seeding happens only when no rows exist, so switching modes away and back never
        // duplicates rows.
        if (Choices == ChoicesMode.AuthoredList && _valueRows.Count == 0)
        {
            var labels = SplitList(FixedChoicesBox.Text);
            // Each entry from the fixed-choices text becomes a row whose value and label are both
            // that entry. If there are no entries, a single empty row is added.
            _valueRows.AddRange(labels.Count > 0
                ? labels.Select(v => new ValueRow { Value = v, Label = v })
                : new[] { new ValueRow() });
            RebuildValueRows();
        }

        // The same empty-only guard applies to choice blocks.
        if (Filter == FilterMode.AuthoredChoices && _choiceBlocks.Count == 0)
        {
            var values = KnownChoices();
            // This always adds at least one block; with no known choices that block has an empty
            // value for the author to fill in.
            foreach (var value in values.Count > 0 ? values : new List<string> { string.Empty })
            {
                AddChoiceBlock(new ParameterOptionBinding { Value = value });
            }
        }
    }
}
