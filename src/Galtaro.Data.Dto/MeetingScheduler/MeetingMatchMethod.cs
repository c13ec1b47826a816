namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// How a booking was attached to a contact.
/// </summary>
public enum MeetingMatchMethod
{
}
