namespace Galtaro.Data.Dto.Scheduler
{
    public class ResourceDto
    {
        public int Id { get; set; }

        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// FileAs is kept separate from Name; both default to empty rather than null.
        /// </summary>
        public string FileAs { get; set; } = string.Empty;

        public string Color { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to an empty array so consumers can iterate without a null check, though a
        /// setter can still assign null.
        /// </summary>
        public int[] CompanyIds { get; set; } = [];

        /// <summary>
        ///     Where this resource (e.g., a provider) is physically based.
        ///     Populated from Entity.Latitude / Entity.Longitude in the data layer.
        ///     Used by the scheduler's drive-time and drive-distance calculators
        ///     so provider-to-provider trips don't silently report 0.
        /// </summary>
        public double? StartLatitude { get; set; }

        /// <summary>
        ///     See <see cref="StartLatitude" />.
        /// </summary>
        public double? StartLongitude { get; set; }

        /// <summary>
        ///     PostgreSQL time zone name for distances anchored at provider base
        ///     (StartLatitude / StartLongitude).
        /// </summary>
        public string? TimeZoneId { get; set; }
    }
}
