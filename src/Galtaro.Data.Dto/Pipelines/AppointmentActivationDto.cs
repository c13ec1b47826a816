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

    /// <summary>
    /// How the on-the-way notice stands, derived like <see cref="IsHeld"/>: not started reads as
    /// Schedule with no <see cref="ScheduledTime"/> (nothing told yet), a NotifyAfter value as
    /// Schedule, a notification with no NotifyAfter as Now, and a started hold as Manual.
    /// </summary>
    public AppointmentNotifyModeEnum Mode => !IsStarted || NotifyAfter is not null ? AppointmentNotifyModeEnum.Schedule
        : NotifiedTime is not null ? AppointmentNotifyModeEnum.Now
        : AppointmentNotifyModeEnum.Manual;

    /// <summary>The notify-after lead time chosen at activation, in whole minutes; 0 when none.</summary>
    public int NotifyMinutes => NotifyAfter is { } after ? (int)Math.Round((after - ActivatedTime).TotalMinutes) : 0;

    /// <summary>When the scheduled notice goes out: <see cref="NotifyAfter"/>.</summary>
    public DateTime? ScheduledTime => NotifyAfter;
    public int? ShareMinutes { get; set; }
    public DateTime? ArrivedTime { get; set; }

    /// <summary>The planned window the user chose when sharing started: the END absolute,
    /// never a relative count. NULL = until-travel-ends.</summary>
    public DateTime? ShareUntil { get; set; }
    public DateTime? ShareEndedTime { get; set; }
    public string? ShareEndReason { get; set; }
}
