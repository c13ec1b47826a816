using Galtaro.Data.Dto.MeetingScheduler;

namespace Galtaro.Shell.Services.Scheduler;

/// <summary>
/// Desktop meeting booking windows.
/// </summary>
public interface IMeetingBookingWindows
{
    /// <summary>
    /// Whether the platform supports these windows.
    /// </summary>
    bool IsSupported { get; }
    /// <summary>
    /// Opens the booking window for an event.
    /// </summary>
    Task OpenAsync(int eventId, bool activate = true);

    /// <summary>
    /// Handles a completed booking.
    /// </summary>
    Task HandleBookedAsync(MeetingBookingDto booking);

    /// <summary>
    /// Raised when the operator asks to open the booking in the calendar.
    /// </summary>
    event EventHandler<MeetingBookingDto>? OpenInCalendarRequested;
}
