using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports
{
    /// <summary>
    /// The create / edit form for a single query parameter.
    /// </summary>
    /// <remarks>
    /// <para>Authoring is three decisions. <b>Type</b> is what the parameter is. <b>Choices</b> is
    /// where its values come from: none, a fixed list, an authored list, or a bound table, and for a
    /// table which label and which value. <b>Filter</b> is whether it filters at all, and how: rows
    /// whose field matches the typed value, or rows matched through authored choice filters.</para>
    /// <para>A choice the form cannot make is held by <see cref="Build"/> rather than cleared, so
    /// saving a definition written elsewhere does not silently empty it.</para>
    /// </remarks>
    public sealed partial class QueryParameterDialog : ContentDialog
    {
        /// <summary>
        /// Each call builds from the current form state and the held _parameter, _binding and
        /// _source, and none of those three is modified here.
        /// </summary>
        private ParameterResult Build()
        {
            var name = ParameterName;
            // A blank label falls back to the name below, so a saved label is never empty unless
            // the name is.
            var label = (LabelBox.Text ?? string.Empty).Trim();
            // Read once so the parameter, its flag and the source below all follow the same mode.
            var mode = Choices;

            // Starting from the existing parameter keeps any member this form does not edit; a new
            // parameter starts from defaults.
            var parameter = (_parameter ?? new QueryParameter()) with
            {
                Name = name,
                Label = label.Length == 0 ? name : label,
                DataType = Selected(TypeBox, FieldDataType.Text),
                Required = RequiredBox.IsChecked == true,
                IsMultiple = MultipleBox.IsChecked == true,
                DefaultValue = string.IsNullOrWhiteSpace(DefaultBox.Text) ? null : DefaultBox.Text.Trim(),
                Options = mode == ChoicesMode.FixedList ? SplitList(FixedChoicesBox.Text) : [],
                // An existing list of query options is KEPT when no source is bound, so editing an
                // unrelated field cannot empty a saved list.
                HasQueryOptions = mode switch
                {
                    ChoicesMode.Table or ChoicesMode.AuthoredList => true,
                    ChoicesMode.None when _source is null && _parameter?.HasQueryOptions is true => true,
                    _ => false
                }
            };

            // EMPTY = DELETE: the chosen mode replaces the whole source. An authored list keeps the
            // source it holds when that source already has values; the other modes have none.
            var source = mode switch
            {
                ChoicesMode.Table => TableSource(name),
                ChoicesMode.AuthoredList => (_source?.Values is { Count: > 0 } ? _source : new()) with
                {
                    Parameter = name,
                    Values = BuildValueList()
                },
                _ => null
            };

            // The target PATH is what names the filtered field. For a field filter it is the ONE
            // destination; for choice filters it is optional.
            var binding = Filter switch
            {
                FilterMode.Field => (_binding ?? new()) with
                {
                    Parameter = name,
                    TargetPath = (TargetPathBox.Text ?? string.Empty).Trim().TrimEnd('.'),
                    Operator = Selected(OperatorBox, FilterOperator.None),
                    Options = [] // choice filters belong to the other mode
                },
                FilterMode.AuthoredChoices => (_binding ?? new()) with
                {
                    Parameter = name,
                    TargetPath = string.IsNullOrWhiteSpace(TargetPathBox.Text) ? null : TargetPathBox.Text.Trim().TrimEnd('.'),
                    Operator = Selected(OperatorBox, FilterOperator.None),
                    Options = BuildChoiceFilters()
                },
                _ => null
            };

            // The binding is null when the parameter filters nothing and the source is null unless
            // the mode is Table or AuthoredList; callers receive that null as the whole
            // replacement.
            return new(parameter, binding, source);
        }

        /// <summary>
        /// The table this form is bound to, keeping the existing source when it holds no values and
        /// names the same entity. Values are never kept.
        /// </summary>
        private QueryParameterOptionSource TableSource(string name)
        {
            // With no entity selected the name is empty, so only an existing source whose Entity
            // matches case-insensitively as empty can be kept; otherwise a fresh source is built.
            var entity = (ChoiceEntityBox.SelectedItem as ModelEntityInfo)?.Name ?? string.Empty;
            // Keeping requires zero values, so a source that once held an authored list is
            // replaced rather than turned into a table source carrying stale values.
            var kept = _source is { Values.Count: 0 } && string.Equals(_source.Entity, entity, StringComparison.OrdinalIgnoreCase);

            // The null-forgiving operator is sound here because kept is only true when the pattern
            // above matched a non-null _source.
            return (kept ? _source! : new()) with
            {
                Parameter = name,
                Entity = entity,
                Values = [],
                ValuePath = (ValuePathBox.Text ?? string.Empty).Trim(),
                LabelPath = (LabelPathBox.Text ?? string.Empty).Trim()
            };
        }

        /// <summary>
        /// Split a comma-separated list into its trimmed, non-empty entries.
        /// </summary>
        private static List<string> SplitList(string text) =>
            [.. (text ?? string.Empty).Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries)];
    }
}
