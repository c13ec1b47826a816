namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Request payload for the new calendar event endpoint.
/// </summary>
public class NewCalendarEventDto
{
    public int CalendarId { get; set; }

    public int ActiveEntityId { get; set; }

    public int SelectedResourceEntityId { get; set; }

    /// <summary>
    /// null! only silences the compiler; a body that omits the event type leaves this null.
    /// </summary>
    public EventTypeDto EventType { get; set; } = null!;
}
