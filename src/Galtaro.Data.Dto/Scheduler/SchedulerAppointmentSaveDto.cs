/*
 * Carries the fields needed to save an appointment: id, subject, calendar, time span, all-day
 * flag, description, location and the resource ids it is assigned to.
 */
namespace Galtaro.Data.Dto.Scheduler
{
    public class SchedulerAppointmentSaveDto
    {
        public int Id { get; set; }

        public string Subject { get; set; } = string.Empty;

        public int CalendarId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool IsAllDay { get; set; }

        public string? Description { get; set; }

        public string? Location { get; set; }

        public IReadOnlyList<int> ResourceIds { get; set; } = [];
    }
}
