/*
 * Holds the editable fields of one entity address as reactive Uno states, shows inline errors for
 * the two required fields, and copies the fields into an EntityAddressDto. Text in AddressSearch
 * drives SuggestedAddresses, which asks the places service for suggestions once the input has a
 * plausible shape, raising IsSearching around the call. Choosing a suggestion goes through
 * SetPlaceDetailsAsync, which loads the place, patches a missing house number or city from the
 * suggestion text, then writes every address state and the geocoded flags. ToDto copies values as
 * they stand; ValidateAsync is the on-demand check that sets both error states.
 */
#nullable enable
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Geography;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record AddressEditorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityService;
    private readonly ICacheService _cacheService;
    private readonly IGooglePlacesService _google;

    public AddressEditorModel(IGaltaroClient client, ICurrentEntityService entityService, ICacheService cache, IGooglePlacesService google)
    {
        _client = client;
        _entityService = entityService;
        _cacheService = cache;
        _google = google;
    }

    public IState<int> AddressId => State<int>.Value(this, () => 0);
    public IState<int> EntityId => State<int>.Value(this, () => 0);

    /// <summary>
    /// Each new type id is checked as it arrives: 0 (the default) or below means no type was chosen
    /// and sets the error text, anything positive clears it.
    /// </summary>
    public IState<int> AddressTypeId => State<int>.Value(this, () => 0).ForEach(async (value, ct) =>

          {
              if (value <= 0)

                  await AddressTypeError.SetAsync("Address Type is required.", ct);

              else

                  await AddressTypeError.SetAsync(string.Empty);
          });

    public IState<string> AddressTypeError => State<string>.Value(this, () => string.Empty);
    /// <summary>
    /// Whitespace-only input counts as empty, so the error text is set and stays until a real
    /// character arrives.
    /// </summary>
    public IState<string> Street => State<string>.Value(this, () => string.Empty).ForEach(async (value, ct) =>
    {
        if (string.IsNullOrWhiteSpace(value))
            await StreetError.SetAsync("Street is required.");

        else
            await StreetError.SetAsync(string.Empty);
    });
    public IState<string> StreetError => State<string>.Value(this, () => string.Empty);
    public IState<string> SubStreet => State<string>.Value(this, () => string.Empty);
    public IState<string> City => State<string>.Value(this, () => string.Empty);
    public IState<string> State => State<string>.Value(this, () => string.Empty);
    public IState<string> PostalCode => State<string>.Value(this, () => string.Empty);
    public IState<string> PostalCodeExtension => State<string>.Value(this, () => string.Empty);
    public IState<string> Country => State<string>.Value(this, () => string.Empty);
    public IState<string> County => State<string>.Value(this, () => string.Empty);
    public IState<double> Latitude => State<double>.Value(this, () => 0.0);
    public IState<double> Longitude => State<double>.Value(this, () => 0.0);
    /// <summary>
    /// These three flags start with no value, unlike IsSearching; in this model only
    /// SetPlaceDetailsAsync assigns them.
    /// </summary>
    public IState<bool> IsGeocoded => State<bool>.Empty(this);
    public IState<bool> IsNormalized => State<bool>.Empty(this);
    public IState<bool> IsManualEntry => State<bool>.Empty(this);
    public IState<bool> IsSearching => State<bool>.Value(this, () => false);
    public IState<string> AddressSearch => State<string>.Empty(this);

    /// <summary>
    /// Accepts input only when some text comes before the first space and at least three characters
    /// follow it. For "12 Ma": the space is at 2, and 5 - 2 - 1 = 2, so no search. "12 Mai" gives 3
    /// and searches. A leading space gives index 0 and is rejected.
    /// </summary>
    private static bool ShouldSearch(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
            return false;

        var spaceIndex = input.IndexOf(' ');
        if (spaceIndex <= 0)
            return false;

        var secondPartLength = input.Length - spaceIndex - 1;
        return secondPartLength >= 3;
    }

    public IListFeed<PlaceSuggestionDto> SuggestedAddresses
    {
        get
        {
            return AddressSearch
                .SelectAsync(async (search, ct) =>
                {
                    // Rejected input yields an empty list without calling the service and without
                    // touching IsSearching.
                    if (!ShouldSearch(search))
                        return Array.Empty<PlaceSuggestionDto>();

                    // 🔥 START SEARCHING
                    await IsSearching.SetAsync(true);

                    var list = await _google.GetSuggestionsAsync(search);

                    // 🔥 END SEARCHING
                    await IsSearching.SetAsync(false);

                    // The array is turned into an immutable list by the next step so the list feed
                    // gets a collection that cannot change.
                    return list.ToArray();
                })
                .Select(list => list.ToImmutableList())
                .AsListFeed();
        }
    }
    public IFeed<IReadOnlyList<AddressTypeDto>> AddressTypes => _cacheService.AddressTypes;

    public IFeed<string> GeocodeDisplay =>
        Feed.Combine(Latitude, Longitude)
        .Select(t =>
        {
            var (lat, lon) = t;
            // Both coordinates at exactly zero are read as "not geocoded" and show nothing.
            // Otherwise each is rounded to four places, so 26.23791 displays as 26.2379.
            if (lat == 0.0 && lon == 0.0)
                return string.Empty;
            return $"Geocoded · {lat:0.0000}, {lon:0.0000}";
        });

    /// <summary>
    /// Both rules are checked even after one fails, so the two error messages can appear together.
    /// A Street with no value fails the same way as a blank one.
    /// </summary>
    public async ValueTask<bool> ValidateAsync()
    {
        bool isValid = true;

        if (await Street is not { } street || string.IsNullOrWhiteSpace(street))
        {
            await StreetError.SetAsync("Street is required.");
            isValid = false;
        }
        else
        {
            await StreetError.SetAsync(null);
        }

        if (await AddressTypeId is <= 0)
        {
            await AddressTypeError.SetAsync("Address Type is required.");
            isValid = false;
        }
        else
        {
            await AddressTypeError.SetAsync(null);
        }

        return isValid;
    }

    /// <summary>
    /// Street, City, State and PostalCode fall back to an empty string when they have no value;
    /// SubStreet and PostalCodeExtension are passed through as awaited.
    /// </summary>
    public async ValueTask<EntityAddressDto> ToDto()
    {
        var dto = new EntityAddressDto();

        dto.Id = await AddressId;
        dto.EntityId = await EntityId;
        dto.AddressTypeId = await AddressTypeId;
        dto.Street = await Street ?? string.Empty;
        dto.SubStreet = await SubStreet;
        dto.City = await City ?? string.Empty;
        dto.State = await State ?? string.Empty;
        dto.PostalCode = await PostalCode ?? string.Empty;
        dto.PostalCodeExtension = await PostalCodeExtension;
        dto.Latitude = await Latitude;
        dto.Longitude = await Longitude;
        dto.IsGeocoded = await IsGeocoded;
        dto.IsNormalized = await IsNormalized;
        dto.IsManualEntry = await IsManualEntry;
        return dto;
    }

    /// <summary>
    /// When the lookup returns null, no state changes.
    /// </summary>
    public async ValueTask SetPlaceDetailsAsync(string placeId, string? suggestionText = null, string? suggestionSecondary = null)
    {
        var place = await _google.GetPlaceAsync(placeId);

        if (place != null)
        {
            // 🔥 SAFE STREET NORMALIZATION
            var street = place.AddressComponents.Street ?? string.Empty;

            var trimmedStreet = street.TrimStart();

            // The house-number repair runs only when the place gave a non-empty street that does
            // not begin with a digit after leading spaces.
            if (street.Length > 0 && (trimmedStreet.Length == 0 || !char.IsDigit(trimmedStreet[0])))
            {
                // The number is taken from the chosen suggestion's text, or from the current
                // search text when no suggestion text was passed.
                var suggestion = !string.IsNullOrWhiteSpace(suggestionText)
                    ? suggestionText
                    : (await AddressSearch) ?? string.Empty;

                // Captures leading digits with at most one trailing letter, such as 123 or 12B,
                // followed by a word boundary, and keeps everything after them as the rest.
                var numberMatch = System.Text.RegularExpressions.Regex.Match(
                    suggestion,
                    @"^\s*(\d+[A-Za-z]?)\b(.*)$"
                );

                if (numberMatch.Success)
                {
                    var address = numberMatch.Groups[1].Value;
                    var rest = numberMatch.Groups[2].Value;

                    var firstWord = street.Split(' ', StringSplitOptions.RemoveEmptyEntries)
                                          .FirstOrDefault() ?? string.Empty;

                    // The number is added only if the street's first word also appears in the rest
                    // of the suggestion. For street "Main St" and suggestion "123 Main St,
                    // Springfield": the number is 123, "Main" is found in the rest, and the result
                    // is "123 Main St". A suggestion naming another street leaves the street
                    // unchanged.
                    if (firstWord.Length > 0 &&
                        rest.Contains(firstWord, StringComparison.OrdinalIgnoreCase))
                    {
                        street = $"{address} {street}".Trim();
                    }
                }
            }


            var city = place.AddressComponents.City ?? string.Empty;
            if (string.IsNullOrWhiteSpace(city) && !string.IsNullOrWhiteSpace(suggestionSecondary))
            {
                // Suggestion secondary is e.g., "Pompano Beach, FL, USA"
                // Typically the first segment before the comma is the City
                var potentialCity = suggestionSecondary.Split(',')[0].Trim();

                // The first segment is refused if it has a digit, such as "33060", or equals the
                // state ignoring case, such as "FL" when the state is FL. In those cases the city
                // stays empty.
                var state = place.AddressComponents.State ?? string.Empty;
                var containsDigit = potentialCity.Any(char.IsDigit);

                // Shield: don't use the suggestion as the city if it looks like a number or if it equals the state
                if (potentialCity.Length > 0 && !containsDigit && !potentialCity.Equals(state, StringComparison.OrdinalIgnoreCase))
                {
                    city = potentialCity;
                }
            }

            // Setting Street also runs its per-value check, so a non-empty street clears any
            // earlier street error.
            await Street.SetAsync(street);
            await SubStreet.SetAsync(place.AddressComponents.SubStreet ?? string.Empty);
            await City.SetAsync(city);
            await State.SetAsync(place.AddressComponents.State ?? string.Empty);
            await PostalCode.SetAsync(place.AddressComponents.PostalCode ?? string.Empty);
            await PostalCodeExtension.SetAsync(place.AddressComponents.PostalCodeExtension ?? string.Empty);
            await Latitude.SetAsync(place.Location.Latitude);
            await Longitude.SetAsync(place.Location.Longitude);

            // These flags record that the values came from a place lookup and not from typing, so
            // IsManualEntry is cleared.
            await IsGeocoded.SetAsync(true);
            await IsNormalized.SetAsync(true);
            await IsManualEntry.SetAsync(false);
            await Country.SetAsync(place.AddressComponents.Country ?? string.Empty);
            await County.SetAsync(place.AddressComponents.County ?? string.Empty);
        }
    }
}
