namespace Galtaro.Data.Dto.Entities.Search;

public class AdvancedSearchReadyDto
{
    /// <summary>Empty string when the result set is empty (<see cref="TotalCount"/> = 0) —
    /// no temp table is persisted in that case.</summary>
    public string Token { get; set; } = string.Empty;

    public int TotalCount { get; set; }
    /// <summary>
    /// Defaults to true, so a failing path has to clear it.
    /// </summary>
    public bool Success { get; set; } = true;
}
