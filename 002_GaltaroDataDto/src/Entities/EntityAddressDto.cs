using Galtaro.Data.Dto.Geography;

namespace Galtaro.Data.Dto.Entities
{
    /// <summary>
    /// Not sealed, so derived records may add members; record equality then also requires matching
    /// runtime types.
    /// </summary>
    public record EntityAddressDto
    {
        /// <summary>
        /// Required strings start empty rather than null; optional parts stay null.
        /// </summary>
        public EntityAddressDto()
        {
            Street = string.Empty;
            City = string.Empty;
            State = string.Empty;
            PostalCode = string.Empty;
        }
        public int Id { get; init; }

        public int EntityId { get; init; }

        public int AddressTypeId { get; init; }

        public string Street { get; init; }

        public string? SubStreet { get; init; }

        public string City { get; init; }

        public string State { get; init; }

        public string PostalCode { get; init; }

        public string? PostalCodeExtension { get; init; }

        public double? Latitude { get; init; }

        public double? Longitude { get; init; }

        public bool IsGeocoded { get; init; }

        public bool IsNormalized { get; init; }

        public bool IsManualEntry { get; init; }

        public string? Country { get; init; }

        /// <summary>
        /// Null means no precision was recorded.
        /// </summary>
        public GeocodePrecisionEnum? GeocodePrecision { get; init; }

        public string? County { get; init; }
    }
}
