namespace Galtaro.Data.Dto.MeetingScheduler;

/// <summary>
/// Asks the server to mint a real provider meeting for one already-booked calEvent.
/// </summary>
public sealed class MeetingBookingLinkRequestDto
{
    /// <summary>The Scheduler calendar event id.</summary>
    public int EntityId { get; set; }
}
