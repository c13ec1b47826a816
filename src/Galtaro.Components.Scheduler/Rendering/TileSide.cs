namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Edge of an appointment tile to which the surface-specific inner content aligns.
/// </summary>
internal enum TileSide
{
    /// <summary>
    /// Internal only; it is derived from the surface and never exposed to hosts.
    /// </summary>
    Left,
    Right,
    Top,
    Bottom,
}
