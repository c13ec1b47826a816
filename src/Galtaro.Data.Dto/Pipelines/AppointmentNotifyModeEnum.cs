namespace Galtaro.Data.Dto.Pipelines;

/// <summary>
/// When the on-the-way notice of an appointment goes out.
/// </summary>
public enum AppointmentNotifyModeEnum
{
    Now,
    Schedule,
    Manual,
    NotifyAfter,
}
