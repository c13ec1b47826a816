namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// Flow-layer appointment activation. The caller supplies the notify mode as plain
/// data — MySalesApp's AppointmentActivationService composes this from its own policy
/// and preferences, so this edition resolves nothing and has no defaults.
/// </summary>
public class AppointmentActivateRequestDto
{
    /// <summary>
    /// No initializer: an omitted Mode deserializes as the enum's zero member and DelayMinutes as
    /// 0, so callers set both explicitly.
    /// </summary>
    public AppointmentNotifyModeEnum Mode { get; set; }

    /// <summary>
    /// Notify-after lead time in minutes. Only meaningful for
    /// <see cref="AppointmentNotifyModeEnum.NotifyAfter"/>.
    /// </summary>
    public int DelayMinutes { get; set; }

    /// <summary>
    /// When sharing, 0..180; null = until travel ends. Rides on the scheduler call, so
    /// activation and sharing are one server step rather than two the client must sequence.
    /// </summary>
    public int? ShareMinutes { get; set; }
}
