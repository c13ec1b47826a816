namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// An output column of a query: its column name and its label.
/// </summary>
public class QueryField
{
    public string Name { get; set; } = string.Empty;
    public string Label { get; set; } = string.Empty;
}
