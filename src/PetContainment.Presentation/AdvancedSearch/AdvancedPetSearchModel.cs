/*
 * Holds the advanced pet search criteria as separate reactive states, where 0 means "any" for the
 * ids and empty text means no filter. It builds two things from them: a one-line summary for the
 * collapsed criteria and an AdvancedPetSearchRequestDto. The company and breed pickers come from
 * the cached lists with an "Any" entry placed first. ClearAsync sets every state back to its
 * starting value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Data.Dto.PetContainment.Search;
using Galtaro.Shell.Services.Caching;

namespace PetContainment.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Pets area (pet name, owner, breed, territory, county, company) and the request
/// they make; the area control posts it and shows the rows.
/// </summary>
public partial record AdvancedPetSearchModel
{
    private readonly ICacheService _cacheService;

    public AdvancedPetSearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>0 = any company.</summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    public IState<string> PetName => State.Value(this, () => string.Empty);

    public IState<string> Owner => State.Value(this, () => string.Empty);

    /// <summary>0 = any breed.</summary>
    public IState<int> BreedId => State.Value(this, () => 0);

    public IState<string> Territory => State.Value(this, () => string.Empty);

    public IState<string> County => State.Value(this, () => string.Empty);

    /// <summary>
    /// The "Any" entry with id 0 always comes first, so a null company list gives a picker that
    /// holds only "Any".
    /// </summary>
    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => _cacheService.Companies.Select(companies =>
        (IReadOnlyList<CompanyDto>)new[] { new CompanyDto { Id = 0, Name = "Any" } }.Concat(companies ?? []).ToList());

    public IFeed<IReadOnlyList<BreedDto>> BreedsWithAny => _cacheService.Breeds.Select(breeds =>
        (IReadOnlyList<BreedDto>)new[] { new BreedDto { Id = 0, Name = "Any" } }.Concat(breeds ?? []).ToList());

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(PetName, Owner, Territory, County, BreedId, CompanyId)
        .Select(values =>
        {
            // Values are trimmed for display. For example, pet name " Rex " and county "Kent" give
            // "Pet: Rex · County: Kent".
            var (petName, owner, territory, county, breedId, companyId) = values;
            var parts = new List<string>();
            if (!string.IsNullOrWhiteSpace(petName)) parts.Add($"Pet: {petName.Trim()}");
            if (!string.IsNullOrWhiteSpace(owner)) parts.Add($"Owner: {owner.Trim()}");
            // Breed and company are listed by label only, because this model holds just their ids
            // and not their names.
            if (breedId > 0) parts.Add("Breed");
            if (!string.IsNullOrWhiteSpace(territory)) parts.Add($"Territory: {territory.Trim()}");
            if (!string.IsNullOrWhiteSpace(county)) parts.Add($"County: {county.Trim()}");
            if (companyId > 0) parts.Add("Company");
            return parts.Count == 0 ? "All pets" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria (blank text and "any" are left out).</summary>
    public async ValueTask<AdvancedPetSearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        // Whitespace-only or null text becomes null, and other text is trimmed, so "  " leaves the
        // field out of the request.
        static string? Text(string? s) => string.IsNullOrWhiteSpace(s) ? null : s.Trim();
        var companyId = await CompanyId;
        var breedId = await BreedId;
        return new AdvancedPetSearchRequestDto
        {
            CompanyId = companyId > 0 ? companyId : null,
            PetName = Text(await PetName),
            Owner = Text(await Owner),
            BreedId = breedId > 0 ? breedId : null,
            Territory = Text(await Territory),
            County = Text(await County),
        };
    }

    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        // These are the same defaults the states start with, so after this the summary reads "All
        // pets".
        await CompanyId.SetAsync(0, ct);
        await PetName.SetAsync(string.Empty, ct);
        await Owner.SetAsync(string.Empty, ct);
        await BreedId.SetAsync(0, ct);
        await Territory.SetAsync(string.Empty, ct);
        await County.SetAsync(string.Empty, ct);
    }
}
