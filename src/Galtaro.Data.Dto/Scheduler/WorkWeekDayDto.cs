/*
 * One weekday's entry in a work week: an integer day number, an off flag, optional times and start
 * and end address ids.
 */
using System;

namespace Galtaro.Data.Dto.Scheduler
{
    public class WorkWeekDayDto
    {
        public int DayOfWeek { get; set; }
        public bool IsOff { get; set; }
        public TimeOnly? StartTime { get; set; }
        public TimeOnly? EndTime { get; set; }
        public int? StartEntityAddressId { get; set; }
        public int? EndEntityAddressId { get; set; }
    }
}
