/*
 * Returns a total count and a list of custom-field rows for IAdvancedSearchResult, plus the
 * address type ids present across the returned rows.
 */
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Entities.Search;

public class AdvancedCustomFieldSearchResultDto : IAdvancedSearchResult
{
    // IAdvancedSearchResult
    public int TotalCount { get; set; }
    /// <summary>
    /// TotalCount is set separately and is not derived from Rows, so the two need not agree.
    /// </summary>
    public IReadOnlyList<AdvancedCustomFieldSearchRowDto> Rows { get; set; } = Array.Empty<AdvancedCustomFieldSearchRowDto>();

    // Address types present across returned rows.
    public IReadOnlyList<int> AddressTypeIdsPresent { get; set; } = Array.Empty<int>();
}
