namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// The shape of a data query result.
/// </summary>
public enum DataQueryResultShape
{
}
