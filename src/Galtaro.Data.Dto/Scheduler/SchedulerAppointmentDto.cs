namespace Galtaro.Data.Dto.Scheduler
{
    public class SchedulerAppointmentDto
    {
        public int Id { get; set; }

        /// <summary>
        /// ToSchedulerDtos uses the event type name when the event name is null or whitespace.
        /// </summary>
        public string Subject { get; set; } = string.Empty;

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// ToSchedulerDtos sets this only when both times are 00:00, e.g. day 1 00:00 to day 2
        /// 00:00.
        /// </summary>
        public bool IsAllDay { get; set; }

        public string? Description { get; set; }

        public string? InternalMemo { get; set; }

        /// <summary>
        ///     Per-role assignment detail (role name + entity name + entity
        ///     id). The scheduler infers provider/customer/pet from RoleName
        ///     via naming convention (see ProviderKeys / CustomerKeys / PetKeys).
        ///     Empty for consumers that don't yet use role-aware flows.
        /// </summary>
        public List<SchedulerAppointmentRoleDto> Roles { get; set; } = [];

        /// <summary>
        /// ToSchedulerDtos always sets this to null.
        /// </summary>
        public string? Location { get; set; }

        /// <summary>
        /// Holds only requested resources linked to the event, de-duplicated; an event with none is
        /// not emitted at all.
        /// </summary>
        public int[] ResourceIds { get; set; } = [];

        public string? RecurrenceRule { get; set; }

        public string? RecurrenceException { get; set; }

        /// <summary>
        ///     Set on exception instances to the parent appointment's <see cref="Id" />.
        ///     Mirrors the per-appointment RecurrenceID user field; null on non-recurring rows.
        /// </summary>
        public int? RecurrenceID { get; set; }

        public string? EventTypeName { get; set; }

        public int EventTypeId { get; set; }

        /// <summary>
        ///     Server-side event category Id (nullable for uncategorized types).
        ///     Consumers use this to look up category-level defaults (for example the default
        ///     <see cref="Adornments" /> set). Clients should continue to read the resolved
        ///     <see cref="Adornments" /> list on the appointment rather than computing it.
        /// </summary>
        public int? EventCategoryId { get; set; }

        /// <summary>
        /// Both colors come from the event type, so every event of one type shares them.
        /// </summary>
        public string? BarColor { get; set; }

        public string? BackColor { get; set; }

        /// <summary>
        ///     Resolved list of tile DTOs to display on this appointment. Populated via a
        ///     three-way merge in the data layer: <c>EventType.DefaultAdornments</c> (with
        ///     per-<c>EventType</c> nullable tri-state overrides applied) then
        ///     <c>Event.ExtendedData</c>. Empty when no adornments are configured.
        /// </summary>
        public List<AppointmentAdornmentDto> Adornments { get; set; } = [];

        /// <summary>
        ///     Resolved list of tile DTOs rendered in the resizable
        ///     tile-on-left of the event card. Independent from
        ///     <c>Adornments</c> (the wrap-flow overlay) — clients that
        ///     still only read Adornments keep working unchanged.
        /// </summary>
        public List<AppointmentTileData> Tiles { get; set; } = [];

        public bool IsComplete { get; set; }

        public bool IsCancelled { get; set; }

        public bool IsConfirmed { get; set; }

        public bool IsTentative { get; set; }

        public bool IsLocked { get; set; }

        /// <summary>
        /// ToSchedulerDtos never sets the coordinates, LocationAddress, CustomerName, Adornments or
        /// Tiles; they keep their defaults.
        /// </summary>
        public double? Latitude { get; set; }

        public double? Longitude { get; set; }

        public string? LocationAddress { get; set; }

        public string? CustomerName { get; set; }
    }
}
