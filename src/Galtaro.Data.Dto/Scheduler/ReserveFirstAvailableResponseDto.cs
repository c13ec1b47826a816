namespace Galtaro.Data.Dto.Scheduler
{
    /// <summary>
    ///     Top-level DTO returned by the reserve-first-available V2 endpoint.
    /// </summary>
    public sealed record ReserveFirstAvailableResponseDto
    {
        public bool Success { get; init; }

        public int EventId { get; init; }

        public Guid ObfuscatedEventId { get; init; }

        /// <summary>
        /// Both nullable, so Start and End can be absent; check Success before reading them.
        /// </summary>
        public DateTime? Start { get; init; }

        public DateTime? End { get; init; }

        public string Message { get; init; } = string.Empty;
    }
}
