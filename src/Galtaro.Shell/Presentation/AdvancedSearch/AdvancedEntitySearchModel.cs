/*
 * Keeps each Entities search criterion as a reactive state. A company or subdivision of 0 and an
 * empty id list mean "no filter". The cache service supplies the lists for the company and
 * subdivision pickers, each headed by an "Any" row with Id 0, and the lists behind the chip
 * pickers. The Save delegates write the picked chip ids back into the id-list states.
 * CriteriaSummary combines every state into one display line. PrepareSearchAsync reads each state
 * once and maps it into the request, and ClearAsync puts every state back to its starting value.
 */
using System.Collections.Immutable;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Criteria of the advanced-search Entities area (names, id, contact, card, address, dates,
/// company, subdivision, types, tags, groups, sources) and the request they make; the area control
/// posts it and shows the rows.
/// </summary>
public partial record AdvancedEntitySearchModel
{
    /// <summary>
    /// The only source of the lookup lists used by the pickers and chips below.
    /// </summary>
    private readonly ICacheService _cacheService;

    public AdvancedEntitySearchModel(ICacheService cacheService)
    {
        _cacheService = cacheService;
    }

    /// <summary>0 = any company.</summary>
    public IState<int> CompanyId => State.Value(this, () => 0);

    /// <summary>0 = any subdivision.</summary>
    public IState<int> SubdivisionId => State.Value(this, () => 0);

    /// <summary>
    /// Sent as is in the request, including false; it has no "any" value.
    /// </summary>
    public IState<bool> IncludeInactive => State.Value(this, () => false);

    public IState<string> FirstName => State.Value(this, () => string.Empty);

    public IState<string> LastName => State.Value(this, () => string.Empty);

    /// <summary>The entity id as typed; text that is not a whole number is left out of the search.</summary>
    public IState<string> EntityIdText => State.Value(this, () => string.Empty);

    public IState<string> Contact => State.Value(this, () => string.Empty);

    public IState<string> CreditCardLastFour => State.Value(this, () => string.Empty);

    public IState<string> Street => State.Value(this, () => string.Empty);

    public IState<string> City => State.Value(this, () => string.Empty);

    public IState<string> AddressState => State.Value(this, () => string.Empty);

    public IState<string> ZipFrom => State.Value(this, () => string.Empty);

    public IState<string> ZipTo => State.Value(this, () => string.Empty);

    public IState<string> County => State.Value(this, () => string.Empty);

    public IState<string> Territory => State.Value(this, () => string.Empty);

    public IState<string> SourceCode => State.Value(this, () => string.Empty);

    public IState<DateTimeOffset?> CustomerSinceFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> CustomerSinceTo => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> DateCreatedFrom => State.Value(this, () => (DateTimeOffset?)null);

    public IState<DateTimeOffset?> DateCreatedTo => State.Value(this, () => (DateTimeOffset?)null);

    public IState<IImmutableList<int>> EntityTypeIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    public IState<IImmutableList<int>> EntityTagIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    public IState<IImmutableList<int>> EntityGroupIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>The picked sources (promotions).</summary>
    public IState<IImmutableList<int>> PromotionIds => State.Value(this, () => (IImmutableList<int>)ImmutableList<int>.Empty);

    /// <summary>
    /// Puts an "Any" row with Id 0 first, so the picker's Any choice matches CompanyId's default of
    /// 0. For example, a cached list [Acme (5)] gives [Any (0), Acme (5)]. A null cached list gives
    /// just [Any (0)].
    /// </summary>
    public IFeed<IReadOnlyList<CompanyDto>> CompaniesWithAny => _cacheService.Companies.Select(companies =>
        (IReadOnlyList<CompanyDto>)new[] { new CompanyDto { Id = 0, Name = "Any" } }.Concat(companies ?? []).ToList());

    /// <summary>
    /// Built the same way as CompaniesWithAny, with Id 0 matching SubdivisionId's default.
    /// </summary>
    public IFeed<IReadOnlyList<SubdivisionDto>> SubdivisionsWithAny => _cacheService.Subdivisions.Select(subdivisions =>
        (IReadOnlyList<SubdivisionDto>)new[] { new SubdivisionDto { Id = 0, Name = "Any" } }.Concat(subdivisions ?? []).ToList());

    /// <summary>
    /// Builds the chips from the cached entity types and the ids already picked in EntityTypeIds,
    /// using each type's Id and Name.
    /// </summary>
    public IFeed<IReadOnlyList<ChipVM>> EntityTypeChips => SearchChips.From(_cacheService.EntityTypes, EntityTypeIds, t => t.Id, t => t.Name);

    public IFeed<IReadOnlyList<ChipVM>> EntityTagChips => SearchChips.From(_cacheService.EntityTags, EntityTagIds, t => t.Id, t => t.Name);

    public IFeed<IReadOnlyList<ChipVM>> EntityGroupChips => SearchChips.From(_cacheService.EntityGroups, EntityGroupIds, g => g.Id, g => g.Name);

    public IFeed<IReadOnlyList<ChipVM>> SourceChips => SearchChips.From(_cacheService.Promotions, PromotionIds, p => p.Id, p => p.Name);

    /// <summary>
    /// Handed to the chip picker. It stores the picked chips back into EntityTypeIds, which then
    /// feeds the chip lists, the summary and the request.
    /// </summary>
    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEntityTypesDelegate => chips => SearchChips.Save(EntityTypeIds, chips);

    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEntityTagsDelegate => chips => SearchChips.Save(EntityTagIds, chips);

    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveEntityGroupsDelegate => chips => SearchChips.Save(EntityGroupIds, chips);

    public Func<IReadOnlyList<ChipVM>, ValueTask> SaveSourcesDelegate => chips => SearchChips.Save(PromotionIds, chips);

    /// <summary>One line naming the criteria in use, shown while the criteria are collapsed.</summary>
    public IFeed<string> CriteriaSummary => Feed
        .Combine(
            Feed.Combine(FirstName, LastName, EntityIdText, Contact, CreditCardLastFour, SourceCode),
            Feed.Combine(Street, City, AddressState, ZipFrom, ZipTo, Feed.Combine(County, Territory)),
            Feed.Combine(CustomerSinceFrom, CustomerSinceTo, DateCreatedFrom, DateCreatedTo),
            Feed.Combine(CompanyId, SubdivisionId, IncludeInactive),
            Feed.Combine(EntityTypeIds, EntityTagIds, EntityGroupIds, PromotionIds))
        .Select(values =>
        {
            // This pattern must mirror the nested Combine groups above slot for slot, including
            // the inner (county, territory) pair. A new criterion has to be added to both places.
            var ((first, last, idText, contact, card, sourceCode),
                 (street, city, state, zipFrom, zipTo, (county, territory)),
                 (sinceFrom, sinceTo, createdFrom, createdTo),
                 (companyId, subdivisionId, includeInactive),
                 (types, tags, groups, sources)) = values;
            var parts = new List<string>();
            // Adds a part only for non-blank text and trims it. For example, "  Ann " becomes
            // "First: Ann", while "" or "   " adds nothing.
            void Add(string label, string? text)
            {
                if (!string.IsNullOrWhiteSpace(text)) parts.Add($"{label}: {text.Trim()}");
            }
            Add("First", first);
            Add("Last", last);
            Add("Id", idText);
            Add("Contact", contact);
            Add("Card", card);
            Add("Street", street);
            Add("City", city);
            Add("State", state);
            // A zip range adds the single word "Zip" if either end is filled, without showing the
            // values.
            if (!string.IsNullOrWhiteSpace(zipFrom) || !string.IsNullOrWhiteSpace(zipTo)) parts.Add("Zip");
            Add("County", county);
            Add("Territory", territory);
            Add("Source code", sourceCode);
            if (sinceFrom is not null || sinceTo is not null) parts.Add("Customer since");
            if (createdFrom is not null || createdTo is not null) parts.Add("Created");
            // Greater than zero, because 0 is the "Any" row.
            if (companyId > 0) parts.Add("Company");
            if (subdivisionId > 0) parts.Add("Subdivision");
            if (includeInactive) parts.Add("Including inactive");
            // Picks are shown as counts. For example, three picked types give "Types: 3".
            if (types is { Count: > 0 }) parts.Add($"Types: {types.Count}");
            if (tags is { Count: > 0 }) parts.Add($"Tags: {tags.Count}");
            if (groups is { Count: > 0 }) parts.Add($"Groups: {groups.Count}");
            if (sources is { Count: > 0 }) parts.Add($"Sources: {sources.Count}");
            // For example, first name "Ann" plus IncludeInactive gives "First: Ann · Including
            // inactive". With nothing set, the text is "All entities".
            return parts.Count == 0 ? "All entities" : string.Join(" · ", parts);
        });

    /// <summary>The request for the current criteria (blank text, "any" and empty picks are left out).</summary>
    public async ValueTask<AdvancedEntitySearchRequestDto> PrepareSearchAsync(CancellationToken ct = default)
    {
        var companyId = await CompanyId;
        var subdivisionId = await SubdivisionId;
        // Trims the text and keeps it only if it parses to a positive int. For example, " 42 "
        // gives 42, while "0", "-3", "abc" and "" give null, so no id filter is sent.
        var entityId = int.TryParse((await EntityIdText)?.Trim(), out var id) && id > 0 ? id : (int?)null;
        // A company or subdivision of 0 becomes null. The customer-since dates go through
        // SearchChips.Date. The two created dates are sent as the date part of their
        // DateTimeOffset, with the time dropped.
        return new AdvancedEntitySearchRequestDto
        {
            CompanyId = companyId > 0 ? companyId : null,
            SubdivisionId = subdivisionId > 0 ? subdivisionId : null,
            IncludeInactive = await IncludeInactive,
            FirstName = SearchChips.Text(await FirstName),
            LastName = SearchChips.Text(await LastName),
            EntityId = entityId,
            Contact = SearchChips.Text(await Contact),
            CreditCardLastFour = SearchChips.Text(await CreditCardLastFour),
            Street = SearchChips.Text(await Street),
            City = SearchChips.Text(await City),
            State = SearchChips.Text(await AddressState),
            ZipFrom = SearchChips.Text(await ZipFrom),
            ZipTo = SearchChips.Text(await ZipTo),
            County = SearchChips.Text(await County),
            Territory = SearchChips.Text(await Territory),
            SourceCode = SearchChips.Text(await SourceCode),
            CustomerSinceFrom = SearchChips.Date(await CustomerSinceFrom),
            CustomerSinceTo = SearchChips.Date(await CustomerSinceTo),
            DateCreatedFrom = (await DateCreatedFrom)?.Date,
            DateCreatedTo = (await DateCreatedTo)?.Date,
            EntityTypeIds = await SearchChips.Ids(EntityTypeIds),
            EntityTagIds = await SearchChips.Ids(EntityTagIds),
            EntityGroupIds = await SearchChips.Ids(EntityGroupIds),
            PromotionIds = await SearchChips.Ids(PromotionIds),
        };
    }

    /// <summary>
    /// Each state is set in turn, so CriteriaSummary follows every step. Once the last pick list is
    /// emptied, it reads "All entities".
    /// </summary>
    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        await CompanyId.SetAsync(0, ct);
        await SubdivisionId.SetAsync(0, ct);
        await IncludeInactive.SetAsync(false, ct);
        // Lists every text state, including EntityIdText, so the typed id is cleared too. A new
        // text criterion must be added here to be reset.
        foreach (var text in new[] { FirstName, LastName, EntityIdText, Contact, CreditCardLastFour, Street, City, AddressState, ZipFrom, ZipTo, County, Territory, SourceCode })
        {
            await text.SetAsync(string.Empty, ct);
        }
        foreach (var date in new[] { CustomerSinceFrom, CustomerSinceTo, DateCreatedFrom, DateCreatedTo })
        {
            await date.SetAsync(null, ct);
        }
        foreach (var picked in new[] { EntityTypeIds, EntityTagIds, EntityGroupIds, PromotionIds })
        {
            // Sets the same empty list that the states start with.
            await picked.SetAsync(ImmutableList<int>.Empty, ct);
        }
    }
}
