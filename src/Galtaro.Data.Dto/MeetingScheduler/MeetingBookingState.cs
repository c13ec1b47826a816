namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// State of a booked meeting.
/// </summary>
public enum MeetingBookingState
{
    PendingConfirmation,
    Confirmed,
    NeedsReview,
}
