namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Maps a parameter value to the query target it affects.
/// Most bindings use TargetPath to filter an exposed path such as
/// Readings.PillId. If Options is supplied, the selected parameter value is
/// mapped separately for option labels and renderer behavior but does not
/// automatically filter TargetPath.
/// </summary>
/// <param name="Parameter">Required target parameter name.</param>
/// <param name="TargetPath">Optional dot-path target exposed by the query, such as Readings.PillId.</param>
/// <param name="Operator">The filter operator to apply.</param>
/// <param name="Options">Value mappings for parameter presentation and allowed semantic strings.</param>
public sealed record QueryParameterBinding
{
    public string Parameter { get; init; } = string.Empty;
    /// <summary>
    /// Null is allowed because a binding driven only by Options needs no filter target.
    /// </summary>
    public string? TargetPath { get; init; }
    public FilterOperator Operator { get; init; }
    /// <summary>
    /// When this list is non-empty, a chosen value is mapped through these entries and TargetPath
    /// is not filtered automatically.
    /// </summary>
    public IReadOnlyList<ParameterOptionBinding> Options { get; init; } = [];
}

/// <summary>
/// Maps an allowed parameter value to query semantics.
/// </summary>
/// <param name="Value">Required semantic parameter value.</param>
/// <param name="Filter">Optional filter fragment added when this value is supplied.</param>
/// <param name="OrderBy">Optional sort fragment added when this value is supplied.</param>
public sealed record ParameterOptionBinding
{
    public string Value { get; init; } = string.Empty;
    /// <summary>
    /// Null means choosing this value adds no filter fragment.
    /// </summary>
    public FilterGroup? Filter { get; init; }
    /// <summary>
    /// Empty by default, so a value with no sort fragment leaves the ordering unchanged.
    /// </summary>
    public IReadOnlyList<QueryDefinitionSort> OrderBy { get; init; } = [];
}

/// <summary>
/// Declares a parameter picker backed by a source query.
/// </summary>
/// <param name="Parameter">Required parameter name.</param>
/// <param name="Entity">Required source query name/key.</param>
/// <param name="Values">Static picker values for tests or simple cases.</param>
/// <param name="ValuePath">Optional source projection path used as the submitted parameter value.</param>
/// <param name="LabelPath">Optional source projection path used as the picker label.</param>
/// <param name="Filter">Optional source filter.</param>
/// <param name="OrderBy">Optional source ordering.</param>
/// <param name="LabelExpression">Optional display expression for rich pickers.</param>
/// <param name="DistinctValues">Indicates whether source option values should be deduplicated.</param>
public sealed record QueryParameterOptionSource
{
    public string Parameter { get; init; } = string.Empty;
    public string Entity { get; init; } = string.Empty;
    /// <summary>
    /// Defaults to an empty list, so a source with no static values still enumerates without a null
    /// check.
    /// </summary>
    public IReadOnlyList<ParameterOption> Values { get; init; } = [];
    /// <summary>
    /// When not set, the submitted value is read from the source's Id path and the label from its
    /// Name path.
    /// </summary>
    public string ValuePath { get; init; } = "Id";
    public string LabelPath { get; init; } = "Name";
    public FilterGroup? Filter { get; init; }
    public IReadOnlyList<QueryDefinitionSort> OrderBy { get; init; } = [];
    public QueryExpression? LabelExpression { get; init; }
    /// <summary>
    /// False by default, so repeated source option values are kept unless deduplication is switched
    /// on.
    /// </summary>
    public bool DistinctValues { get; init; }
}
