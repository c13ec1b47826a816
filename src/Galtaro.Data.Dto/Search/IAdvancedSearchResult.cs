namespace Galtaro.Data.Dto.Search;

/// <summary>
/// One page of an advanced search; TotalCount counts the whole match.
/// </summary>
public interface IAdvancedSearchResult
{
    int TotalCount { get; }
}
