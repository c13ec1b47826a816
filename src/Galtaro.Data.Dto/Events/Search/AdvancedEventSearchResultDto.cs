using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Events.Search;

/// <summary>
/// One page of advanced event search results; both lists default to empty arrays.
/// </summary>
public class AdvancedEventSearchResultDto : IAdvancedSearchResult
{
    public int TotalCount { get; set; }

    /// <summary>
    /// Defaults to a shared empty array, so a result built without rows serializes as an empty list
    /// rather than null.
    /// </summary>
    public IReadOnlyList<AdvancedEventSearchRowDto> Rows { get; set; } = Array.Empty<AdvancedEventSearchRowDto>();

    /// <summary>
    /// Union of address type ids present across the returned rows' arrival
    /// entities' addresses. Feeds the map's on-demand address type filter and
    /// the marker legend (the closest-match upgrade of ENT-009's facet counts,
    /// per entity-search-and-map-parity.md Section 4.2); empty when
    /// <see cref="Rows"/> carry no resolvable addresses.
    /// </summary>
    public IReadOnlyList<int> AddressTypeIdsPresent { get; set; } = Array.Empty<int>();
}
