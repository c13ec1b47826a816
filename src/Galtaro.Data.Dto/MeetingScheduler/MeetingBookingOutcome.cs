namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// Outcome of a booking request.
/// </summary>
public enum MeetingBookingOutcome
{
    Booked,
    SlotUnavailable,
}
