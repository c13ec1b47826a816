namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// A tree of filter rules: the rules and child groups combine by <see cref="Condition"/>.
/// </summary>
public class FilterGroup
{
    public FilterCondition Condition { get; set; }
    public IReadOnlyList<FilterRule> Rules { get; set; } = [];
    public IReadOnlyList<FilterGroup> Groups { get; set; } = [];
}

/// <summary>
/// One comparison of a field path against a value, a list of values, or nothing (null tests).
/// </summary>
public class FilterRule
{
    public string Field { get; set; } = string.Empty;
    public FilterOperator Operator { get; set; }
    public string? Value { get; set; }
    public IReadOnlyList<string>? Values { get; set; }
}
