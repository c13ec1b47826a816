using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Serial Inventory area (serial number, company) and the request
/// they make; the area control posts it and shows the two result sections.
/// </summary>
public partial record AdvancedSerialSearchModel
{
    private readonly ICacheService _cacheService;

    public AdvancedSerialSearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>0 = any company.</summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    public IState<string> SerialNumber => State.Value(this, () => string.Empty);

    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => _cacheService.Companies.Select(companies =>
        (IReadOnlyList<CompanyDto>)new[] { new CompanyDto { Id = 0, Name = "Any" } }.Concat(companies ?? []).ToList());

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(SerialNumber, CompanyId)
        .Select(values =>
        {
            var (serial, companyId) = values;
            var parts = new List<string>();
            if (!string.IsNullOrWhiteSpace(serial)) parts.Add($"Serial: {serial.Trim()}");
            if (companyId > 0) parts.Add("Company");
            return parts.Count == 0 ? "All serials" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria (blank text and "any" are left out).</summary>
    public async ValueTask<AdvancedSerialSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        var companyId = await CompanyId;
        return new AdvancedSerialSearchRequestDto
        {
            CompanyId = companyId > 0 ? companyId : null,
            SerialNumber = SearchChips.Text(await SerialNumber),
        };
    }

    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        await CompanyId.SetAsync(0, ct);
        await SerialNumber.SetAsync(string.Empty, ct);
    }
}
