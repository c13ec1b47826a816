/*
 * Describes one address of an entity: street parts, optional coordinates and flags telling whether
 * it was geocoded, normalized or entered by hand. It is an unsealed record with settable
 * properties, so its value-based equality and hash change whenever a property changes.
 */
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Data.Dto.Entities
{
    public record EntityAddressDto
    {
        /// <summary>
        /// Street, City, State and PostalCode start as empty strings so they are never null before
        /// assignment; optional parts such as SubStreet, Country and County start null.
        /// </summary>
        public EntityAddressDto()
        {
            Street = string.Empty;
            City = string.Empty;
            State = string.Empty;
            PostalCode = string.Empty;
        }
        public int Id { get; set; }

        public int EntityId { get; set; }

        public int AddressTypeId { get; set; }

        public string Street { get; set; }

        public string? SubStreet { get; set; }

        public string City { get; set; }

        public string State { get; set; }

        public string PostalCode { get; set; }

        public string? PostalCodeExtension { get; set; }

        /// <summary>
        /// Latitude and Longitude are each nullable and set separately from IsGeocoded.
        /// </summary>
        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public bool IsGeocoded { get; set; }

        public bool IsNormalized { get; set; }

        public bool IsManualEntry { get; set; }

        public string? Country { get; set; }

        public GeocodePrecisionEnum? GeocodePrecision { get; set; }

        public string? County { get; set; }
    }
}
