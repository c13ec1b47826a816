namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Drawing surface for an appointment tile. <see cref="Timed"/> sits in a time-axis column, <see cref="Chip"/> fills a month-cell row,
/// <see cref="Bar"/> spans horizontal date-axis columns in Planner.
/// </summary>
public enum AppointmentSurface
{
    /// <summary>
    /// Picks the layout of a tile, so each tile uses exactly one surface.
    /// </summary>
    Timed,
    Chip,
    Bar,
}
