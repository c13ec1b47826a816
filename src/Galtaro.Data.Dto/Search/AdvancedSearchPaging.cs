namespace Galtaro.Data.Dto.Search;

/// <summary>
/// Paging of an advanced search request; the server applies its own page size.
/// </summary>
public class AdvancedSearchPaging
{
}
