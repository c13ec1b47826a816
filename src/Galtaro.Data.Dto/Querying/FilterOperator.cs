namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The comparison of a filter rule. The short names (Equal, Greater...) are other names of the same values.
/// </summary>
public enum FilterOperator
{
    None,
    Equals,
    NotEquals,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual,
    In,
    NotIn,
    Between,
    Contains,
    StartsWith,
    EndsWith,
    IsNull,
    IsNotNull,
    Equal = Equals,
    NotEqual = NotEquals,
    Greater = GreaterThan,
    GreaterOrEqual = GreaterThanOrEqual,
    Less = LessThan,
    LessOrEqual = LessThanOrEqual,
}
