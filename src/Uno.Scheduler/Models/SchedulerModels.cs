/*
 * Enumerations for the view mode, the placement and alignment of decorations, and the two grouping
 * modes: by resource or by day.
 */
namespace Uno.Scheduler.Models;

public enum SchedulerView
{
    Day,
    Week,
    Month,
    Agenda,
    Planner,
}

public enum DecorationPosition
{
    Left,
    Top,
    Right,
    Bottom,
    FloatLeft,
    FloatCenter,
    FloatRight,
}

public enum DecorationAlignment
{
    Near,
    Middle,
    Far,
}

public enum SchedulerGroupMode
{
    ByResource,
    ByDay,
}
