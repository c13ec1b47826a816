namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// A join a field path needs that its navigation segments do not name.
/// </summary>
public class QueryFieldLink
{
}
