using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Scheduler
{
    /// <summary>
    ///     Pet info forwarded to Scheduler's GetEntityId. Captured per-pet so
    ///     multi-pet leads produce a single Customer entity with one Pet row
    ///     per named animal instead of one Customer per pet.
    /// </summary>
    public sealed class WebSchedulerPetDto
    {
        /// <summary>
        /// Both nullable; nothing in this type drops an entry whose Name is null.
        /// </summary>
        public string? Name { get; set; }

        public string? Breed { get; set; }
    }

    /// <summary>
    ///     Customer profile + every named pet on the lead. Scheduler upserts a
    ///     Customer entity for the (firstName, lastName) and links a Pet entity
    ///     per entry in Pets. Mirrors the
    ///     pattern of <see cref="Scheduler.ListAvailableAppointmentsRequestDto" />.
    /// </summary>
    public sealed class GetEntityIdRequestDto
    {
        // ── Dealer routing + test flag ─────────────────────────────────────

        public int DealerId { get; set; }
        public string? DealerCode { get; set; }
        public string? DealerEmailAddress { get; set; }

        /// <summary>
        ///     Routes the call to Scheduler's sandbox vs. production
        ///     EsbClient binding. Pass-through; mirrors the same flag on
        ///     the other Scheduler-proxy DTOs.
        /// </summary>
        public bool UseTestEnvironment { get; set; }

        // ── Customer profile ───────────────────────────────────────────────

        public string? FirstName { get; set; }

        public string? LastName { get; set; }

        public string? Address { get; set; }

        public string? City { get; set; }

        public string? State { get; set; }

        public string? Zip { get; set; }

        public string? PhoneNumber { get; set; }

        public string? Mobile { get; set; }

        public string? EmailAddress { get; set; }

        public string? Source { get; set; }

        public string? Promotion { get; set; }

        /// <summary>
        /// Nullable, so an unanswered opt-in stays distinct from an explicit false.
        /// </summary>
        public bool? ContactMe { get; set; }

        public string? IpAddress { get; set; }

        public string? Comments { get; set; }

        // ── Pets ──────────────────────────────────────────────────────────

        public List<WebSchedulerPetDto> Pets { get; set; } = [];
    }

    /// <summary>
    ///     Just the EntityId. Scheduler's GetEntityId also returns the
    ///     Entity.OwnerId and the leads endpoint already maintains an OwnerId
    ///     column — we only persist the EntityId.
    /// </summary>
    public sealed class GetEntityIdResponseDto
    {
        /// <summary>
        /// Guid.Empty if the response omits the field; the list and reserve requests take this
        /// value as EntityId.
        /// </summary>
        public Guid EntityId { get; set; }
    }

    /// <summary>
    ///     Dealer-context DTO for ListAvailableAppointments. Drops the
    ///     legacy <c>Email</c> and <c>CompanyId</c> fields — Scheduler
    ///     extracts the search location inside ListAvailableAppointments
    ///     from the customer (via EntityId) or supplier (via OwnerId)
    ///     PhysicalLocation; webscheduler doesn't need to send any
    ///     location-shaped field.
    /// </summary>
    public sealed class ListAvailableAppointmentsRequestDto
    {
        /// <summary>
        /// Same sandbox-versus-production switch as on GetEntityIdRequestDto.
        /// </summary>
        public bool UseTestEnvironment { get; set; }

        public int DealerId { get; set; }
        public string? DealerCode { get; set; }
        public string? DealerEmailAddress { get; set; }

        /// <summary>
        ///     Obfuscated customer Guid returned by <see cref="GetEntityIdResponseDto" />.
        ///     Original dealer-portal flow on the scheduler supports backdating
        ///     by passing a null EntityId — web scheduler always passes a
        ///     populated one, so only future-dated windows are queryable here.
        /// </summary>
        [JsonConverter(typeof(LenientGuidJsonConverter))]
        public Guid EntityId { get; set; }

        /// <summary>
        /// Nullable window bounds; nothing here checks that StartDate precedes EndDate.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }

    public sealed class WebSchedulerAppointmentDto
    {
        /// <summary>
        /// No offset is carried; after JSON the Kind follows the incoming string: Z gives Utc, no
        /// suffix gives Unspecified.
        /// </summary>
        public DateTime Start { get; set; }

        public DateTime End { get; set; }
    }

    public sealed class AvailableAppointmentsResponseDto
    {
        /// <summary>
        /// Starts empty, so no free slots and an omitted field both read as an empty list.
        /// </summary>
        public List<WebSchedulerAppointmentDto> Appointments { get; set; } = [];
    }

    /// <summary>
    ///     Dealer-context DTO for ReserveAppointment. Drops the legacy
    ///     <c>To / From / Email / CompanyId / Phone / DeviceId / Type /
    ///     CampaignId</c> fields — Scheduler derives the trip leg via
    ///     reserve-next-stop's adjacency rule and the supplier location
    ///     via default-supplier + PhysicalLocation lookup. Webscheduler's
    ///     handler passes only the dealer params plus Start / End /
    ///     EntityId here.
    /// </summary>
    public sealed class ReserveAppointmentRequestDto
    {
        public bool UseTestEnvironment { get; set; }

        public int DealerId { get; set; }
        public string? DealerCode { get; set; }
        public string? DealerEmailAddress { get; set; }

        /// <summary>See note on <see cref="ListAvailableAppointmentsRequestDto.EntityId" />.</summary>
        [JsonConverter(typeof(LenientGuidJsonConverter))]
        public Guid EntityId { get; set; }

        /// <summary>
        /// Non-nullable, unlike the list request's window; unset values default to
        /// DateTime.MinValue.
        /// </summary>
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>
    ///     Simplified response — the legacy <c>SupplierId / ClaimId /
    ///     ExtendedProperties</c> fields are gone; consumers needing the
    ///     created claim follow through to the scheduler-side state via
    ///     the dealer's existing appointment-list endpoint.
    /// </summary>
    public sealed class ReserveAppointmentResponseDto
    {
        /// <summary>
        /// Success carries the outcome; Message is nullable and may be absent on either result.
        /// </summary>
        public bool Success { get; set; }
        public string? Message { get; set; }
    }
}
