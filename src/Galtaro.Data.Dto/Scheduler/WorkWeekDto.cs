/*
 * An entity's weekly schedule: default start and end times, per-day entries, and a list of default
 * work-day numbers.
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Scheduler
{
    public class WorkWeekDto
    {
        public int EntityId { get; set; }
        public TimeOnly DefaultStart { get; set; }
        public TimeOnly DefaultEnd { get; set; }
        public List<WorkWeekDayDto> Days { get; set; } = new();
        public List<int> DefaultWorkDays { get; set; } = new();
    }
}
