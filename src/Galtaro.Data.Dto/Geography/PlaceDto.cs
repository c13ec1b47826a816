/*
 * Immutable records for place autocomplete suggestions, place detail requests, and the resulting
 * details with location, address parts and precision. A suggestion response wraps a list of
 * suggestions. A suggestion's PlaceId can be sent in a detail request, which pairs it with a
 * language. Every value defaults to empty, a new object or Unknown instead of null, so readers
 * need no null checks unless a caller assigns null explicitly.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Geography
{
    /// <summary>
    ///  Contains A vaild matching address
    /// </summary>
    public record PlaceSuggestionResponseDto
    {
        /// <summary>
        /// Starts as an empty list so that an absent result enumerates to nothing. Record equality
        /// compares this field by reference, not by its items.
        /// </summary>
        private readonly IEnumerable<PlaceSuggestionDto> _Places = new List<PlaceSuggestionDto>();
        public IEnumerable<PlaceSuggestionDto> Places 
        { 
            get { return _Places; } 
            // Any value, including null, is stored as given; the empty default applies only when
            // Places is never initialized.
            init 
            {
                _Places = value;
            } 
        }
    }

    /// <summary>
    /// Contains matching address , Place details could be fetched with placeId
    /// </summary>
    public record PlaceSuggestionDto
    {
        private readonly string _PlaceId = string.Empty;
        private readonly string _Name = string.Empty;
        private readonly string _DisplayName = string.Empty;
        private readonly string _MainText = string.Empty;
        private readonly string _SecondaryText = string.Empty;
        private readonly string _LocationType = string.Empty;

        public string PlaceId { get { return _PlaceId; } init { _PlaceId = value; } }
        public string Name { get { return _Name; } init { _Name = value; } }
        public string DisplayName { get { return _DisplayName; } init { _DisplayName = value; } }
        public string MainText { get { return _MainText; } init { _MainText = value; } }
        public string SecondaryText { get { return _SecondaryText; } init { _SecondaryText = value; } }
        public string LocationType { get { return _LocationType; } init { _LocationType = value; } }
    }

    /// <summary>
    /// API contract used by HTTP.
    /// </summary>
    public record PlaceDetailRequestDto
    {
        private readonly string _PlaceId = string.Empty;
        /// <summary>
        /// Language is "tr" whenever the caller does not set it in the initializer.
        /// </summary>
        private readonly string _Language = "tr";
        public string PlaceId { get { return _PlaceId; } init { _PlaceId = value; } }
        public string Language { get { return _Language; } init { _Language = value; } }
    }

    /// <summary>
    /// Place detail containing address and location
    /// </summary>
    public record PlaceDetailsDto
    {
        private readonly string _PlaceId = string.Empty;
        private readonly string _Name = string.Empty;
        private readonly string _FormattedAddress = string.Empty;
        /// <summary>
        /// Each instance gets a fresh Geocode and address object, but a with expression copies only
        /// these references, so the copies share them.
        /// </summary>
        private readonly Geocode _Location = new();
        private readonly PlaceAddressComponentDto _AddressComponents = new();
        /// <summary>
        /// Precision stays Unknown until the producer sets it.
        /// </summary>
        private readonly GeocodePrecisionEnum _Precision = GeocodePrecisionEnum.Unknown;

        public string PlaceId { get { return _PlaceId; } init { _PlaceId = value; } }
        public string Name { get { return _Name; } init { _Name = value; } }
        public string FormattedAddress { get { return _FormattedAddress; } init { _FormattedAddress = value; } }
        public Geocode Location { get { return _Location; } init { _Location = value; } }
        public PlaceAddressComponentDto AddressComponents { get { return _AddressComponents; } init { _AddressComponents = value; } }
        public GeocodePrecisionEnum Precision { get { return _Precision; } init { _Precision = value; } }
    }

    /// <summary>
    /// This is a plain class rather than a record, so PlaceDetailsDto equality compares this
    /// component by reference. Every part defaults to an empty string.
    /// </summary>
    public class PlaceAddressComponentDto
    {
        public string Street { get; init; } = string.Empty;
        public string SubStreet { get; init; } = string.Empty;
        public string City { get; init; } = string.Empty;
        public string State { get; init; } = string.Empty;
        public string PostalCode { get; init; } = string.Empty;
        public string PostalCodeExtension { get; init; } = string.Empty;
        public string Country { get; init; } = string.Empty;
        public string County { get; init; } = string.Empty;
    }
}
