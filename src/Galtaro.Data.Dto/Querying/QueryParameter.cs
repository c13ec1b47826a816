namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Represents a typed external query input. Parameters are declared in TypeSpec
/// and may be bound later by request code, routes, deploy-time configuration,
/// or tests without changing the query definition.
/// </summary>
/// <param name="Name">Required parameter name.</param>
/// <param name="Label">Optional English display label.</param>
/// <param name="DataType">Logical parameter data type.</param>
/// <param name="IsMultiple">Indicates whether the parameter accepts multiple values.</param>
/// <param name="DefaultValue">Optional default value.</param>
/// <param name="Options">Allowed values for enum-style parameters.</param>
/// <param name="HasQueryOptions">Indicates whether the parameter allows inline query options, currently expressed as paging.</param>
/// <param name="Required">Indicates whether the parameter must have a bound value before execution.</param>
public sealed record QueryParameter
{
    /// <summary>
    /// Defaults to an empty string, so an instance built without Name still constructs and carries
    /// no name.
    /// </summary>
    public string Name { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
    public FieldDataType DataType { get; init; } = FieldDataType.String;
    public bool IsMultiple { get; init; }
    /// <summary>
    /// Kept as a string whatever the DataType, so null means no default rather than a typed zero or
    /// false.
    /// </summary>
    public string? DefaultValue { get; init; }
    /// <summary>
    /// Defaults to an empty list, never null, so callers can enumerate Options without a null
    /// check.
    /// </summary>
    public IReadOnlyList<string> Options { get; init; } = [];
    public bool HasQueryOptions { get; init; }
    public bool Required { get; init; }
}
