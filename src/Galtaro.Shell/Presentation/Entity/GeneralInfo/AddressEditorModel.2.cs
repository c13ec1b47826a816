using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.UI;
using Galtaro.Shell.Generated.CollectionExcerpts;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Search;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Per-view model for one address card's editor modal: its selection and the
/// feeds behind its dropdowns and address suggestions.
/// </summary>
public partial record AddressEditorModel
{
    /// <summary>An option in the country dropdown.</summary>
    public sealed record CountryOption(string Name, string Value);

    [GenerateFeed, ClearImplicitDependencies]
    public IState<string?>? Selection { get; init; }

    /// <summary>Every country on file, in preference order.</summary>
    [ClearImplicitFeedDependencies]
    public IFeed<IReadOnlyList<CountryOption>> Countries => Feed
        .Async(ct => _cache.GetByPreference<Countries.CountryRow>(ct))
        .Select(rows => (IReadOnlyList<CountryOption>)rows
            .Select(row => new CountryOption(row.Countries!.Short, row.Lookup!.Value))
            .ToArray());

    /// <summary>Address suggestions for the operator's typed text - the data feed handed to the <see cref="Galtaro.Components.Primitives.AddressSearchEditor"/>'s <c>ItemsSource</c>.</summary>
    public IFeed<IReadOnlyList<Galtaro.Components.Primitives.AddressSuggestion>> SuggestedAddresses => _search.GooglePlaces.SuggestedAddresses;

    /// <summary>Address types, by description.</summary>
    [ClearImplicitFeedDependencies]
    public IFeed<IReadOnlyList<(int Id, string Description)>> AddressTypes => Feed
        .Async(ct => _cache.GetByDescription<AddressTypes.AddressTypeRow>(ct))
        .Select(rows => (IReadOnlyList<(int Id, string Description)>)rows
            .Select(row => (row.Address_types!.Id, row.Address_types.Description))
            .ToArray());
}
