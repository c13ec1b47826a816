/*
 * Holds the dialog's nested records and mutable holders for parameter results, labelled choices,
 * value rows and per-choice filter and sort editor state.
 */
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryParameterDialog : ContentDialog
{
    /// <summary>
    /// Matches identifiers such as "_id2" but not "2id".
    /// </summary>
    private static readonly Regex NamePattern = new("^[A-Za-z_][A-Za-z0-9_]*$", RegexOptions.Compiled);

    public sealed partial record ParameterResult(
        QueryParameter Parameter, QueryParameterBinding? Binding, QueryParameterOptionSource? OptionSource);

    private sealed record Choice<T>(T Value, string Label)
    {
        /// <summary>
        /// Anything rendering the item through ToString shows Label, not the record's generated
        /// text.
        /// </summary>
        public override string ToString() => Label;
    }

    private sealed class ValueRow
    {
        public string Value = string.Empty;
        public string Label = string.Empty;
    }

    private sealed class ChoiceBlock
    {
        public bool FilterEdited;
        public bool SortEdited;
        /// <summary>
        /// Starts null despite its non-nullable type, so it must be assigned before being read.
        /// </summary>
        public FrameworkElement View = null!;
        public ParameterOptionBinding Source = new();
        public string Value = string.Empty;
        public readonly FilterGroupEditor FilterEditor = new();
        public readonly SortListEditor SortEditor = new();
    }
}
