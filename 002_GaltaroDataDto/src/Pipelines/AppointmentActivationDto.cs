namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// The authoritative activation row read back from <c>_db_tNotificationAppointmentStarted</c>
/// + <c>_db_tNotificationHistory</c> (flow SHS <c>sp_Pipeline_GetAppointmentActivation</c>).
/// <see cref="IsHeld"/> is derived, not stored, so the device reads one answer rather
/// than re-deriving.
/// </summary>
public class AppointmentActivationDto
{
    public int EventId { get; set; }
    public bool IsStarted { get; set; }
    public int TechEntityId { get; set; }

    /// <summary>Activation time for this event.</summary>
    public DateTime ActivatedTime { get; set; }

    /// <summary>NULL = notify now.</summary>
    public DateTime? NotifyAfter { get; set; }

    /// <summary>NULL = not yet notified.</summary>
    public DateTime? NotifiedTime { get; set; }

    /// <summary>
    /// Held only while neither time is set; a NotifyAfter value or a recorded notification ends the
    /// hold. Being get-only, it is serialized but never read back from a payload.
    /// </summary>
    public bool IsHeld => NotifyAfter is null && NotifiedTime is null;
    public int? ShareMinutes { get; set; }
    public DateTime? ArrivedTime { get; set; }

    /// <summary>The planned window the user chose when sharing started: the END absolute,
    /// never a relative count. NULL = until-travel-ends.</summary>
    public DateTime? ShareUntil { get; set; }
    public DateTime? ShareEndedTime { get; set; }
    public string? ShareEndReason { get; set; }
}
