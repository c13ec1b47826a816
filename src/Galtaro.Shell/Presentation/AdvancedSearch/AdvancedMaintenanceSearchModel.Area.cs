using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Maintenance area (company, order dates) and the request they
/// make; the area control posts it and shows the service-sale rows. (AdvancedMaintenanceSearchModel.cs
/// beside this file is foreign code of another product, left out of the build.)
/// </summary>
public partial record AdvancedMaintenanceSearchModel
{
    private readonly ICacheService _cacheService;

    public AdvancedMaintenanceSearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>0 = any company.</summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    public IState<DateTimeOffset?> OrderDateFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> OrderDateTo => State.Value(this, () => (DateTimeOffset?)null);

    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => _cacheService.Companies.Select(companies =>
        (IReadOnlyList<CompanyDto>)new[] { new CompanyDto { Id = 0, Name = "Any" } }.Concat(companies ?? []).ToList());

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(CompanyId, OrderDateFrom, OrderDateTo)
        .Select(values =>
        {
            var (companyId, orderFrom, orderTo) = values;
            var parts = new List<string>();
            if (companyId > 0) parts.Add("Company");
            if (orderFrom is not null || orderTo is not null) parts.Add("Order date");
            return parts.Count == 0 ? "All maintenance sales" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria ("any" is left out).</summary>
    public async ValueTask<AdvancedMaintenanceSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        var companyId = await CompanyId;
        return new AdvancedMaintenanceSearchRequestDto
        {
            CompanyId = companyId > 0 ? companyId : null,
            OrderDateFrom = SearchChips.Date(await OrderDateFrom),
            OrderDateTo = SearchChips.Date(await OrderDateTo),
        };
    }

    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        await CompanyId.SetAsync(0, ct);
        await OrderDateFrom.SetAsync(null, ct);
        await OrderDateTo.SetAsync(null, ct);
    }
}
