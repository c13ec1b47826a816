/*
 * Resolved plan for one entity's day: an off flag, optional start and end moments and locations,
 * and a Source label that defaults to "Default".
 */
using System;

namespace Galtaro.Data.Dto.Scheduler
{
    public class WorkDayPlanDto
    {
        public int EntityId { get; set; }
        public DateOnly Date { get; set; }
        public bool IsOff { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
        public OptimizerPointDto? StartLocation { get; set; }
        public OptimizerPointDto? EndLocation { get; set; }
        public string Source { get; set; } = "Default";
    }
}
