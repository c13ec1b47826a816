using Windows.System;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>Shared keyboard-modifier vocabulary for draggable items and drop targets.</summary>
internal static class InteractionModifiers
{
    /// <summary>One-minute snap override while dragging.</summary>
    public const double FineSnapMinutes = 1;

    /// <summary>Fine-snap modifier (Alt).</summary>
    private const VirtualKeyModifiers FineSnap = VirtualKeyModifiers.Menu;

    /// <summary>Copy modifier (Ctrl).</summary>
    private const VirtualKeyModifiers Copy = VirtualKeyModifiers.Control;

    /// <summary>
    /// HasFlag tests containment, so the check still holds when other modifiers are also held, e.g.
    /// Alt+Ctrl both snaps finely and copies.
    /// </summary>
    public static bool IsFineSnap(VirtualKeyModifiers modifiers) => modifiers.HasFlag(FineSnap);

    public static bool IsCopy(VirtualKeyModifiers modifiers) => modifiers.HasFlag(Copy);

    public static bool IsShift(VirtualKeyModifiers modifiers) => modifiers.HasFlag(VirtualKeyModifiers.Shift);
}
