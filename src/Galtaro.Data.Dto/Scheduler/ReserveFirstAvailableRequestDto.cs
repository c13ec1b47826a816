namespace Galtaro.Data.Dto.Scheduler
{
    /// <summary>
    ///     Top-level DTO sent to the reserve-first-available V2 endpoint.
    ///     Carries the service date, optional notes, and an optional companyId
    ///     so the events service can scope routing using customer-to-location
    ///     relationships before falling back to the company's location column.
    /// </summary>
    public sealed record ReserveFirstAvailableRequestDto
    {
        /// <summary>
        /// Date only, with no time or offset; the reserved Start and End come back on the response.
        /// </summary>
        public DateOnly ServiceDate { get; init; }

        public string? Notes { get; init; }

        public int? CompanyId { get; init; }
    }
}
