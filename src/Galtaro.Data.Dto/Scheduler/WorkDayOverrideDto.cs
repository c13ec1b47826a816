/*
 * Overrides one entity's working day on a single date, either marking it off or setting optional
 * start and end times and start and end address ids, with a note.
 */
using System;

namespace Galtaro.Data.Dto.Scheduler
{
    public class WorkDayOverrideDto
    {
        public int Id { get; set; }
        public int EntityId { get; set; }
        public DateOnly WorkDate { get; set; }
        public bool IsOff { get; set; }
        public TimeOnly? StartTime { get; set; }
        public TimeOnly? EndTime { get; set; }
        public int? StartEntityAddressId { get; set; }
        public int? EndEntityAddressId { get; set; }
        public string? Note { get; set; }
    }
}
