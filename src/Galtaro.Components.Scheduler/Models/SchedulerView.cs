namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// New members must also be handled by every switch over this enum, since Planner uses its own
/// layout.
/// </summary>
public enum SchedulerView
{
    Day,
    Week,
    Month,
    Agenda,
    /// <summary>Resource rows × date columns.</summary>
    Planner,
}

/// <summary>
/// Horizontal position of a decoration along its tile's long axis.
/// </summary>
public enum DecorationAlignment
{
    Near,
    Middle,
    Far,
}
