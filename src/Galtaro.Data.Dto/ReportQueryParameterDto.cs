using System.Collections.Generic;

namespace Galtaro.Data.Dto;

/// <summary>
/// A report query parameter as QueryParameterDialog.Load reads it: what it is, where its choices
/// come from and what its answer filters.
/// </summary>
public sealed record ReportQueryParameterDto
{
    public string Name { get; init; } = string.Empty;
    public string? Label { get; init; }
    public string? DefaultExpression { get; init; }
    public ReportParameterKind Kind { get; init; }
    public bool Required { get; init; }
    public bool Multiple { get; init; }
    public ChoiceContext ChoicesContext { get; init; }
    public IReadOnlyList<string>? FixedChoices { get; init; }
    public string? ChoiceTypeName { get; init; }
    public string? ValuePath { get; init; }
    public string? LabelPath { get; init; }
    public FilterTarget FilterTarget { get; init; }
    public string? TargetPath { get; init; }
    public FilterOperation FilterOperation { get; init; }
    public IReadOnlyList<ReportQueryChoiceFilterDto> ChoiceFilters { get; init; } = [];
}

/// <summary>
/// One choice filter of a report query parameter: the answer it matches and the value it filters.
/// </summary>
public sealed record ReportQueryChoiceFilterDto
{
    public string? Value { get; init; }
    public string? TargetPath { get; init; }
}

/// <summary>
/// What a report query parameter is: a typed value, a list of values, a filter or a table row.
/// </summary>
public enum ReportParameterKind
{
    Text,
    ValueList,
    Filter,
    Table,
}

/// <summary>
/// Where a report query parameter's choices come from.
/// </summary>
public enum ChoiceContext
{
    Table,
    Sql,
}

/// <summary>
/// What a report query parameter's answer is compared with.
/// </summary>
public enum FilterTarget
{
    FieldOfSet,
    SameField,
    DataColumn,
}

/// <summary>
/// How a report query parameter's answer is compared.
/// </summary>
public enum FilterOperation
{
    Equal,
    NotEqual,
    Greater,
    GreaterOrEqual,
    Less,
    LessOrEqual,
    Like,
}
