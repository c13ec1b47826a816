namespace Galtaro.Data.Dto.Search;

/// <summary>
/// A fixed date period of a Date-column filter (operator <see cref="SearchFilterOperator.DatePeriod"/>);
/// the filter carries the member names as its values.
/// </summary>
public enum SearchDatePeriod
{
    LastWeek,
    ThisWeek,
    NextWeek,
    LastMonth,
    ThisMonth,
    NextMonth,
    LastYear,
    ThisYear,
    NextYear,
}
