using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// A paged result plus type-id unions taken over the whole matching set, not just the returned
/// Rows.
/// </summary>
public class AdvancedEntitySearchResultDto : IAdvancedSearchResult
{
    // IAdvancedSearchResult
    public int TotalCount { get; set; }
    /// <summary>
    /// Defaults to a shared empty array; TotalCount counts the full match.
    /// </summary>
    public IReadOnlyList<AdvancedEntitySearchRowDto> Rows { get; set; } = Array.Empty<AdvancedEntitySearchRowDto>();

    /// <summary>Union of contact type ids across the matching set.</summary>
    public IReadOnlyList<int> ContactTypeIdsPresent { get; set; } = Array.Empty<int>();

    /// <summary>Union of AddressTypeId across the matching set — lets the client seed the
    /// result's address-type filter control in the same round trip.
    /// </summary>
    public IReadOnlyList<int> AddressTypeIdsPresent { get; set; } = Array.Empty<int>();
}
