namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// Axis used to group the scheduler's columns — by resource or by day.
/// </summary>
public enum SchedulerGroupMode
{
    /// <summary>
    /// Decides whether resource columns or day columns form the outer grouping.
    /// </summary>
    ByResource,
    ByDay,
}
