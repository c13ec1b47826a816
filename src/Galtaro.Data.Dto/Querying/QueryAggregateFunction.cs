namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The aggregate a lookup or aggregate expression computes.
/// </summary>
public enum QueryAggregateFunction
{
    Count,
    Exists,
    Sum,
    Average,
    Min,
    Max,
    StringAggregate,
    ItemsOf,
    Minimum,
    Maximum,
}
