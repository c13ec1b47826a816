namespace Galtaro.Data.Dto.Search;

/// <summary>
/// How a column filter compares its value. The grids name some operators differently; those names are aliases of the same value.
/// </summary>
public enum SearchFilterOperator
{
    Contains,
    StartsWith,
    Equals,
    NotEquals,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual,
    IsBlank,
    IsNotBlank,
    Between,
    InList,
    DatePeriod,
    Text,
    BeginsWith = StartsWith,
    DoesNotEqual = NotEquals,
    Greater = GreaterThan,
    IsGreaterThan = GreaterThan,
    GreaterEqual = GreaterThanOrEqual,
    IsGreaterThanOrEqualTo = GreaterThanOrEqual,
    Less = LessThan,
    IsLessThan = LessThan,
    LessEqual = LessThanOrEqual,
    IsLessThanOrEqualTo = LessThanOrEqual,
    IsNull = IsBlank,
    IsEmpty = IsBlank,
    NotNull = IsNotBlank,
    IsNotEmpty = IsNotBlank,
    In = InList,
}
