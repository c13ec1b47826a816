/*
 * Holds the Products area's search criteria as MVUX states, each starting empty: company 0, null
 * dates and empty id lists. It derives display feeds from those states: a company list with an
 * "Any" entry prepended, chip lists that mark the picked ids, and a one-line criteria summary. The
 * chip pickers' save delegates write the ids of the selected chips back into the id states.
 * PrepareSearchAsync reads every state once and turns empty choices into null or an empty list.
 * ClearAsync returns each state to its starting value.
 */
using System.Collections.Immutable;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Products area (company, order and installed dates, products,
/// order types) and the request they make; the area control posts it and shows the rows.
/// </summary>
public partial record AdvancedProductSearchModel
{
    /// <summary>
    /// Source of the company, product and order-type lists behind the lookup and chip feeds.
    /// </summary>
    private readonly ICacheService _cacheService;

    public AdvancedProductSearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>0 = any company.</summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    /// <summary>
    /// Null leaves this bound out of the summary, and the request carries it as null.
    /// </summary>
    public IState<DateTimeOffset?> OrderDateFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> OrderDateTo => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> InstalledDateFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> InstalledDateTo => State.Value(this, () => (DateTimeOffset?)null);

    /// <summary>
    /// Empty means no product filter, and PrepareSearchAsync then sends an empty list.
    /// </summary>
    public IState<IImmutableList<int>> ProductIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    public IState<IImmutableList<int>> OrderTypeIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>
    /// The "Any" entry has Id 0, matching CompanyId's default, so picking it means no company
    /// filter. A null cache list yields only the "Any" entry.
    /// </summary>
    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => _cacheService.Companies.Select(companies =>
        (IReadOnlyList<CompanyDto>)new[] { new CompanyDto { Id = 0, Name = "Any" } }.Concat(companies ?? []).ToList());

    /// <summary>
    /// Labels read "SKU · Description", or just the description when the SKU is blank.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> ProductChips => SearchChips.From(_cacheService.Products, ProductIds, p => p.Id,
        p => string.IsNullOrWhiteSpace(p.SKU) ? p.Description : $"{p.SKU} · {p.Description}");

    public IFeed<IReadOnlyList<ChipVM>> OrderTypeChips => SearchChips.From(_cacheService.OrderTypes, OrderTypeIds, t => t.Id, t => t.Name);

    /// <summary>
    /// Replaces ProductIds with the ids of the selected chips only, dropping the unticked ones.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveProductsDelegate => chips => SearchChips.Save(ProductIds, chips);

    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveOrderTypesDelegate => chips => SearchChips.Save(OrderTypeIds, chips);

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(CompanyId, OrderDateFrom, OrderDateTo, InstalledDateFrom, InstalledDateTo, Feed.Combine(ProductIds, OrderTypeIds))
        .Select(values =>
        {
            // The two id lists come from a nested Combine, so they deconstruct as the trailing
            // pair.
            var (companyId, orderFrom, orderTo, installedFrom, installedTo, (products, orderTypes)) = values;
            var parts = new List<string>();
            if (companyId > 0) parts.Add("Company");
            if (orderFrom is not null || orderTo is not null) parts.Add("Order date");
            if (installedFrom is not null || installedTo is not null) parts.Add("Installed date");
            if (products is { Count: > 0 }) parts.Add($"Products: {products.Count}");
            if (orderTypes is { Count: > 0 }) parts.Add($"Order types: {orderTypes.Count}");
            // Example: company 5, an order-from date and 3 products give "Company · Order date ·
            // Products: 3"; with nothing set it gives "All product sales".
            return parts.Count == 0 ? "All product sales" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria ("any" and empty picks are left out).</summary>
    public async ValueTask<AdvancedProductSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        // A company id of 0 or less becomes null, so "Any" sends no company filter.
        var companyId = await CompanyId;
        return new AdvancedProductSearchRequestDto
        {
            CompanyId = companyId > 0 ? companyId : null,
            OrderDateFrom = SearchChips.Date(await OrderDateFrom),
            OrderDateTo = SearchChips.Date(await OrderDateTo),
            InstalledDateFrom = SearchChips.Date(await InstalledDateFrom),
            InstalledDateTo = SearchChips.Date(await InstalledDateTo),
            ProductIds = await SearchChips.Ids(ProductIds),
            OrderTypeIds = await SearchChips.Ids(OrderTypeIds),
        };
    }

    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        // Each state is reset one after another, so the summary feed may emit for each step along
        // the way.
        await CompanyId.SetAsync(0, ct);
        await OrderDateFrom.SetAsync(null, ct);
        await OrderDateTo.SetAsync(null, ct);
        await InstalledDateFrom.SetAsync(null, ct);
        await InstalledDateTo.SetAsync(null, ct);
        await ProductIds.SetAsync(ImmutableList<int>.Empty, ct);
        await OrderTypeIds.SetAsync(ImmutableList<int>.Empty, ct);
    }
}
