namespace Galtaro.Data.Dto.Search;

/// <summary>
/// The distinct values of one column, or TooMany when there are too many to list.
/// </summary>
public class SearchColumnValuesDto
{
    public List<string> Values { get; set; } = new();
    public bool TooMany { get; set; }
}
