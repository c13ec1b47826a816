using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Orders.Search;

/// <summary>
/// A page of advanced order search results, plus every distinct role held by a
/// party on any matched order and every address type those parties have, so the
/// client can build its menus without a second query.
/// </summary>
public class AdvancedOrderSearchResultDto : IAdvancedSearchResult
{
    /// <summary>
    /// Holds one page only; TotalCount can exceed Rows.Count.
    /// </summary>
    public IReadOnlyList<AdvancedOrderSearchRowDto> Rows { get; set; } = [];

    /// <summary>
    /// Full match count, independent of paging.
    /// </summary>
    public int TotalCount { get; set; }

    public decimal SubTotalSum { get; set; }

    public decimal TaxTotalSum { get; set; }

    public decimal TotalSum { get; set; }

    public decimal BalanceSum { get; set; }

    /// <summary>
    /// Ids only, one entry per distinct role; the client builds its menus from these.
    /// </summary>
    public IReadOnlyList<int> RoleIdsPresent { get; set; } = [];

    public IReadOnlyList<int> AddressTypeIdsPresent { get; set; } = [];
}
