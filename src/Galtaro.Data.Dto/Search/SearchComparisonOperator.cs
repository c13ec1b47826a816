namespace Galtaro.Data.Dto.Search;

/// <summary>
/// How a searched amount (an order total or balance) is compared with the given value.
/// </summary>
public enum SearchComparisonOperator
{
    Equal,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual,
}
