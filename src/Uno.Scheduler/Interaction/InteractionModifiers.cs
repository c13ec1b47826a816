using Windows.System;

namespace Uno.Scheduler.Interaction;

/// <summary>
/// Maps held modifiers (sampled when a move/resize begins) to drag behaviour:
///
/// - <b>Alt = fine snap</b>: drop on a 1-minute grid instead of the slot grid.
/// - <b>Ctrl = copy</b>: keep the original and add a new appointment at the drop target.
/// </summary>
internal static class InteractionModifiers
{
    /// <summary>Drop granularity when fine snap is held, independent of the view's snap tick.</summary>
    public const double FineSnapMinutes = 1.0;

    /// <summary>
    /// Menu is the Alt key in VirtualKeyModifiers.
    /// </summary>
    private const VirtualKeyModifiers FineSnap = VirtualKeyModifiers.Menu;

    private const VirtualKeyModifiers Copy = VirtualKeyModifiers.Control;

    /// <summary>
    /// HasFlag tests only this bit, so Alt still counts while other modifiers are held too.
    /// </summary>
    public static bool IsFineSnap(VirtualKeyModifiers modifiers) =>
        modifiers.HasFlag(FineSnap);

    public static bool IsCopy(VirtualKeyModifiers modifiers) =>
        modifiers.HasFlag(Copy);

    /// <summary>
    /// Shift is reported here but no behaviour is assigned to it.
    /// </summary>
    public static bool IsShift(VirtualKeyModifiers modifiers) =>
        modifiers.HasFlag(VirtualKeyModifiers.Shift);
}
