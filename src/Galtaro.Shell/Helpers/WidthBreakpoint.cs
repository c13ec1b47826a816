using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Two-way width breakpoint with hysteresis. Collapses when the element narrows
/// below the collapse width and restores only once it widens to the restore
/// width, firing the change callback exactly on each transition. The gap between the
/// two is the hysteresis band that keeps a boundary-hovering element from
/// flapping tooltips on every relayout.
/// </summary>
public sealed class WidthBreakpoint
{
    /// <summary>
    /// Narrow is entered below _collapseBelow and left only at _restoreAbove or wider; restoreAbove
    /// should be at least collapseBelow for the band to exist.
    /// </summary>
    private readonly double _collapseBelow;
    private readonly double _restoreAbove;
    private readonly Action<bool> _onChanged;
    private bool _isNarrow;

    private WidthBreakpoint(double collapseBelow, double restoreAbove, Action<bool> onChanged)
    {
        _collapseBelow = collapseBelow;
        _restoreAbove = restoreAbove;
        _onChanged = onChanged;
    }

    /// <summary>
    /// Watches <paramref name="element"/> and invokes <paramref name="onChanged"/>
    /// with true when it is collapsed (width &lt; <paramref name="collapseBelow"/>)
    /// and false when it is restored (width &gt;=
    /// <paramref name="restoreAbove"/>). Fires only on actual transitions.
    /// </summary>
    public static void Attach(FrameworkElement element, double collapseBelow, double restoreAbove, Action<bool> onChanged)
    {
        var bp = new WidthBreakpoint(collapseBelow, restoreAbove, onChanged);
        // The handler captures bp and is never removed, so the breakpoint lives as long as the
        // element.
        element.SizeChanged += (_, e) => bp.Evaluate(e.NewSize.Width);
    }

    private void Evaluate(double width)
    {
        // Threshold depends on the current state: with 600/700, width 650 stays narrow after
        // collapsing and stays wide after restoring.
        bool narrow = width < (_isNarrow ? _restoreAbove : _collapseBelow);
        // The initial state is wide, so a first layout that is already wide fires nothing.
        if (narrow == _isNarrow)
            return;

        _isNarrow = narrow;
        _onChanged(narrow);
    }
}
