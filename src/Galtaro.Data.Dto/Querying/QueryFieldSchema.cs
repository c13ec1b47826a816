namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The fields a query offers the filter builder.
/// </summary>
public class QueryFieldSchema
{
}
