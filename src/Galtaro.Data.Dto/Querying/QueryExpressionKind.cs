namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// What a query expression node is.
/// </summary>
public enum QueryExpressionKind
{
    Field,
    Constant,
    Arithmetic,
    Conditional,
    Coalesce,
    Aggregate,
    Aggregation,
    LookupAggregate,
    Lookup,
    Reference,
    Parameter,
    Function,
    Literal,
    Column,
    Concatenation,
}
