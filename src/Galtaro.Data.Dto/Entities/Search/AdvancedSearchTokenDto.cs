namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// Lean token-only body for the filter/sort/page/load-all endpoints — identifies the
/// persisted result set instead of re-sending the full search request.
/// </summary>
public class AdvancedSearchTokenDto
{
    /// <summary>
    /// An empty token goes with an empty result set, where nothing is persisted.
    /// </summary>
    public string Token { get; set; } = string.Empty;
}
