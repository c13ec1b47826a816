/*
 * Describes moving an appointment from one resource to another with a new start, end and all-day
 * flag.
 */
namespace Galtaro.Data.Dto.Scheduler
{
    public class SchedulerAppointmentMoveDto
    {
        public int FromResourceId { get; set; }

        public int ToResourceId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public bool IsAllDay { get; set; }
    }
}
