namespace Galtaro.Components.Scheduler.Models;

/// <summary>
/// Where a decoration sits on an appointment tile — docked against one of the four edges,
/// or floating inside the tile body with no edge anchor.
/// </summary>
public enum DecorationPosition
{
    Left,
    Top,
    Right,
    Bottom,
    /// <summary>
    /// The Float members have no edge anchor, so they take no space from the tile's docked content.
    /// </summary>
    FloatLeft,
    FloatCenter,
    FloatRight,
}
