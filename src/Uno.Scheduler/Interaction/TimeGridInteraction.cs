/*
 * Turns pointer gestures on a canvas overlay into scheduling actions: dragging or clicking on
 * empty space creates a range, dragging an appointment moves it, and dragging near its top or
 * bottom edge resizes it; external items can also be dropped. A press hit-tests the per-column
 * layouts and picks a Mode. Each move draws translucent ghost borders at snapped minute positions.
 * The release recomputes the same snapped values, resets the gesture state and reports the result
 * through the host's callbacks. When the pressed appointment belongs to a multi-item selection,
 * one shared delta is applied to every selected layout. Minutes count from the column's day start
 * and stay within 0 to 1440.
 */
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.System;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>Pointer create/move/resize gestures over the time-grid event layer, snapped to the minor tick.</summary>
internal sealed class TimeGridInteraction
{
    /// <summary>
    /// A press this close to the top edge picks ResizeTop. The top test runs first, so in an event
    /// shorter than 14 px the top edge wins.
    /// </summary>
    private const double EdgeThreshold = 7;       // px from an event's top/bottom edge that enters resize
    /// <summary>
    /// Movement must reach 4 px on an axis before the gesture counts as a drag; until then the
    /// release is treated as a click.
    /// </summary>
    private const double DragThreshold = 4;       // px of movement before a gesture counts as a drag (not a click)
    /// <summary>
    /// Minimum length for created and resized ranges and for ghost height. It is also the floor
    /// below which a dropped item's default duration is replaced.
    /// </summary>
    private const double MinDurationMinutes = 15;
    /// <summary>
    /// Length used when a click on empty space creates an appointment because no empty-click
    /// handler is set, and the fallback duration for dropped items.
    /// </summary>
    private const double DefaultCreateMinutes = 60;

    private readonly Canvas _overlay;
    private readonly IReadOnlyList<TimeColumn> _columns;
    /// <summary>
    /// One layout list per column, indexed in step with _columns. Both hit testing and group
    /// building read from it.
    /// </summary>
    private readonly IReadOnlyList<IReadOnlyList<EventLayout>> _columnLayouts;
    /// <summary>
    /// When null, the column width is derived from the overlay's actual width on each use.
    /// </summary>
    private readonly double? _fixedColumnWidth;
    private readonly TimeIncrementConfig _increment;
    private readonly SchedulerPalette _palette;
    private readonly bool _isReadOnly;
    private readonly Action<AppointmentCreateArgs> _onCreate;
    private readonly Action<EmptySlotSelectedArgs> _onEmptyClick;
    private readonly Action<AppointmentMoveArgs> _onMove;
    private readonly Action<AppointmentResizeArgs> _onResize;
    private readonly Action<ExternalDropArgs> _onExternalDrop;
    private readonly Action<AppointmentModel, bool> _onClick;
    private readonly Action<AppointmentModel, Point?> _onContext;
    private readonly Action<AppointmentModel, Point> _onHover;
    private readonly Func<AppointmentModel, bool> _isResizable;
    private readonly Action<InputSystemCursorShape?> _onCursor;
    private readonly Func<IReadOnlyList<AppointmentModel>> _getSelection;
    private readonly Action<AppointmentsMoveArgs> _onMoveMany;
    private readonly Action<AppointmentsResizeArgs> _onResizeMany;
    /// <summary>
    /// The appointment last reported to the hover callback. It is compared by reference, so the
    /// host is told only when the hovered item changes.
    /// </summary>
    private AppointmentModel? _hoverAppt;
    private bool _pressCtrl;   // Ctrl held during the press that just selected an appointment
    private bool _fineSnap;    // Alt held: snap to whole minutes instead of the minor tick
    private bool _copyDrag;    // Ctrl held during a drag: drop as a copy (source kept)
    /// <summary>
    /// Set on press. It decides what moves draw and what the release reports; None means the
    /// pointer was not captured and only hover runs.
    /// </summary>
    private Mode _mode = Mode.None;
    private AppointmentModel? _appt;
    /// <summary>
    /// Original start and end minutes of the pressed layout. Move uses them to keep the duration,
    /// and resize uses them as the fixed opposite edge.
    /// </summary>
    private double _origStartMin;
    private double _origEndMin;
    /// <summary>
    /// Example at 1 px per minute: an event starting at 540 has its top at 540 px, so pressing at y
    /// 560 gives 20. Later moves subtract 20 so the grab point stays under the pointer.
    /// </summary>
    private double _grabOffsetY;       // where within the event the pointer grabbed it (px)
    /// <summary>
    /// Snapped minute where an empty-space press landed. It anchors both ends of the create range.
    /// </summary>
    private double _createStartMin;
    /// <summary>
    /// Column under the press. Resizes stay in this column, and the group column delta is measured
    /// from it.
    /// </summary>
    private int _grabColumnIndex;
    private Point _pressPoint;
    private bool _moved;
    /// <summary>
    /// Ghost borders reused across moves. DrawGhosts grows the list and collapses spares;
    /// RemoveGhost detaches them all and empties the list.
    /// </summary>
    private readonly List<Border> _ghostPool = [];

    // Multi-select group gesture — Outlook moves/resizes every selected slot by the dragged item's delta.
    private readonly List<GroupItem> _group = [];
    /// <summary>
    /// Bounds across all group items. GroupDelta clamps with them so that no item leaves the column
    /// range or the day.
    /// </summary>
    private bool _isGroup;
    private int _grpMinCol, _grpMaxCol;
    private double _grpMinStart, _grpMaxEnd;

    /// <summary>
    /// One entry per layout, so an appointment laid out in several columns appears several times.
    /// </summary>
    private readonly record struct GroupItem(int Col, double StartMin, double EndMin, AppointmentModel Appt);

    public TimeGridInteraction(Canvas overlay, IReadOnlyList<TimeColumn> columns,
        IReadOnlyList<IReadOnlyList<EventLayout>> columnLayouts, double? fixedColumnWidth,
        TimeIncrementConfig increment, SchedulerPalette palette, bool isReadOnly,
        Action<AppointmentCreateArgs> onCreate, Action<AppointmentMoveArgs> onMove,
        Action<AppointmentResizeArgs> onResize,
        Action<ExternalDropArgs>? onExternalDrop = null,
        Action<AppointmentModel, bool>? onClick = null,
        Action<AppointmentModel, Point?>? onContext = null,
        Action<AppointmentModel, Point>? onHover = null,
        Func<AppointmentModel, bool>? isResizable = null,
        Action<InputSystemCursorShape?>? onCursor = null,
        Func<IReadOnlyList<AppointmentModel>>? getSelection = null,
        Action<AppointmentsMoveArgs>? onMoveMany = null,
        Action<AppointmentsResizeArgs>? onResizeMany = null,
        Action<EmptySlotSelectedArgs>? onEmptyClick = null)
    {
        _overlay = overlay;
        _columns = columns;
        _columnLayouts = columnLayouts;
        _fixedColumnWidth = fixedColumnWidth;
        _increment = increment;
        _palette = palette;
        _isReadOnly = isReadOnly;
        _onCreate = onCreate;
        _onEmptyClick = onEmptyClick;
        _onMove = onMove;
        _onResize = onResize;
        _onExternalDrop = onExternalDrop;
        _onClick = onClick;
        _onContext = onContext;
        _onHover = onHover;
        _isResizable = isResizable;
        _onCursor = onCursor;
        _getSelection = getSelection;
        _onMoveMany = onMoveMany;
        _onResizeMany = onResizeMany;

        // Pointer handlers are always attached so that hover, click and context work even when
        // read-only.
        _overlay.PointerPressed += OnPointerPressed;
        _overlay.PointerReleased += OnPointerReleased;
        _overlay.PointerCanceled += OnPointerCanceled;
        _overlay.PointerMoved += OnPointerMoved;
        _overlay.PointerExited += OnPointerExited;

        // Read-only overlays skip drag-and-drop wiring, so external items can never be dropped on
        // them.
        if (_isReadOnly)
        {
            return;
        }
        _overlay.AllowDrop = true;
        _overlay.DragOver += OnDragOver;
        _overlay.Drop += OnDrop;
        _overlay.DragLeave += OnDragLeave;
    }

    private double PxPerMin => _increment.PixelsPerMinute;
    /// <summary>
    /// Example: 700 px shared by 7 columns gives 100 px each. With no columns, the whole width
    /// counts as one column.
    /// </summary>
    private double ColumnWidth => _fixedColumnWidth ?? (_columns.Count > 0 ? _overlay.ActualWidth / _columns.Count : _overlay.ActualWidth);

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(_overlay);
        var p = point.Position;
        _pressPoint = p;
        _moved = false;
        _isGroup = false;
        _group.Clear();
        // Capture the modifiers now: the release happens later and may carry different (or no) keys.
        _pressCtrl = e.KeyModifiers.HasFlag(VirtualKeyModifiers.Control);
        _fineSnap = InteractionModifiers.IsFineSnap(e.KeyModifiers);
        _grabColumnIndex = ColumnIndexAt(p.X);

        // A new press supersedes any pending hover — don't let a stale appointment linger.
        if (_hoverAppt is not null) { _hoverAppt = null; _onHover?.Invoke(null!, default); }

        // Right-click: selects the appointment (via the host's click handler) and opens a context menu
        // instead of starting a drag/create — the desktop Scheduler's context-menu-only-on-right-click.
        if (point.Properties.IsRightButtonPressed)
        {
            _mode = Mode.None;
            _appt = null;
            // The context callback fires only when an appointment is hit. A right-click on empty
            // space does nothing but is still handled, and Mode.None means nothing is captured.
            if (_onContext is not null
                && HitTest(p.X, p.Y) is { } ctxHit)
            {
                _onContext(ctxHit.Appointment, ToRoot(p));
            }
            e.Handled = true;
            return;
        }

        if (HitTest(p.X, p.Y) is { } hit)
        {
            _appt = hit.Appointment;
            _origStartMin = hit.StartMinutes;
            _origEndMin = hit.EndMinutes;
            _grabOffsetY = p.Y - hit.StartMinutes * PxPerMin;
            // Locked or read-only items get Mode.None, so the release reports only a click.
            if (_isReadOnly || hit.Appointment.IsLocked)
            {
                _mode = Mode.None;
            }
            else
            {
                // When no predicate is supplied, every appointment counts as resizable.
                var resizable = _isResizable?.Invoke(hit.Appointment) ?? true;
                var topEdge = hit.StartMinutes * PxPerMin;
                var botEdge = hit.EndMinutes * PxPerMin;
                // Example for an event at 540–600 with 1 px per minute: pressing at y 545 gives 5
                // < 7, so ResizeTop; y 596 gives 600 − 596 = 4, so ResizeBottom; y 570 gives Move.
                _mode = resizable && (p.Y - topEdge) < EdgeThreshold ? Mode.ResizeTop
                      : resizable && (botEdge - p.Y) < EdgeThreshold ? Mode.ResizeBottom
                      : Mode.Move;

                // Pressing a slot that's part of a multi-selection makes the gesture act on the
                // whole selection at once (Outlook): move/resize every selected slot by the
                // dragged one's delta.
                var selection = _getSelection?.Invoke();
                // Matching uses Same, so an equal Id counts. BuildGroup can still leave _isGroup
                // false if every selected item is locked.
                if (selection is not null && selection.Count > 1
                    && selection.Any(s => Same(s, _appt)))
                {
                    BuildGroup(selection);
                }
            }
        }
        else
        {
            _appt = null;
            _mode = _isReadOnly ? Mode.None : Mode.Create;
            if (!_isReadOnly)
            {
                // Example with a 15-minute tick at 1 px per minute: y 130 gives 130/15 ≈ 8.67,
                // which rounds to 9, so the start is 135.
                _createStartMin = Snap(p.Y / PxPerMin);
            }
        }
        if (_mode != Mode.None)
        {
            // Capture keeps move and release events arriving even after the pointer leaves the
            // overlay.
            _overlay.CapturePointer(e.Pointer);
        }
        e.Handled = true;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        var p = e.GetCurrentPoint(_overlay).Position;

        // Modifiers are read again on each move, so toggling Alt or Ctrl mid-drag changes snapping
        // and the copy badge right away.
        _fineSnap = InteractionModifiers.IsFineSnap(e.KeyModifiers);
        _copyDrag = InteractionModifiers.IsCopy(e.KeyModifiers);

        // Idle hover: resolve the appointment under the pointer, surface it to the host (tooltip
        // target) and set a per-hover cursor, keeping the cursor in sync as pointing shifts.
        if (_mode == Mode.None)
        {
            var hoverHit = HitTest(p.X, p.Y);
            UpdateCursor(hoverHit, p);

            var hover = hoverHit?.Appointment;
            if (!ReferenceEquals(hover, _hoverAppt))
            {
                _hoverAppt = hover;
                _onHover?.Invoke(hover!, p);
            }
            return;
        }

        // Once _moved is set it stays set, so returning to the press point still counts as a drag.
        if (!_moved && Math.Abs(p.Y - _pressPoint.Y) < DragThreshold && Math.Abs(p.X - _pressPoint.X) < DragThreshold)
        {
            return; // still a click, not a drag
        }
        _moved = true;

        var colIndex = ColumnIndexAt(p.X);
        if (_isGroup)
        {
            DrawGroupGhosts(p, colIndex);
            return;
        }

        switch (_mode)
        {
            case Mode.Move:
            {
                var duration = _origEndMin - _origStartMin;
                var rawTop = Snap((p.Y - _grabOffsetY) / PxPerMin);
                // The upper bound keeps the whole event inside the day. For example, a 90-minute
                // event can start no later than minute 1350.
                var top = Math.Clamp(rawTop, 0, 1440 - duration);
                // A move ghost follows the pointer's column, whereas resize ghosts stay in the
                // grab column.
                DrawGhost(colIndex, top, top + duration, _appt);
                break;
            }
            case Mode.ResizeTop:
            {
                // The new start is never below 0 and is at least 15 minutes before the original
                // end. For example, with an end of 600 the latest start is 585.
                var newStart = Math.Clamp(Snap(p.Y / PxPerMin), 0, Math.Max(0, _origEndMin - MinDurationMinutes));
                DrawGhost(_grabColumnIndex, newStart, _origEndMin, _appt);
                break;
            }
            case Mode.ResizeBottom:
            {
                // The lower bound is the start plus 15, capped at 1440, so the end can never pass
                // midnight.
                var newEnd = Math.Clamp(Snap(p.Y / PxPerMin), Math.Min(_origStartMin + MinDurationMinutes, 1440), 1440);
                DrawGhost(_grabColumnIndex, _origStartMin, newEnd, _appt);
                break;
            }
            case Mode.Create:
            {
                var cur = Snap(p.Y / PxPerMin);
                // Dragging upward swaps the ends. For example, an anchor at 540 with the pointer
                // at 480 gives 480–540; a range shorter than 15 minutes is extended downward.
                var start = Math.Min(_createStartMin, cur);
                var end = Math.Max(_createStartMin, cur);
                if (end - start < MinDurationMinutes)
                {
                    end = start + MinDurationMinutes;
                }
                DrawGhost(colIndex, start, end, null);
                break;
            }
        }
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        var p = e.GetCurrentPoint(_overlay).Position;
        _fineSnap = InteractionModifiers.IsFineSnap(e.KeyModifiers);
        _copyDrag = InteractionModifiers.IsCopy(e.KeyModifiers);
        var withShift = InteractionModifiers.IsShift(e.KeyModifiers);
        // State is copied before the reset, because the reset runs ahead of the callbacks below.
        var mode = _mode;
        var appt = _appt;
        var moved = _moved;
        var wasGroup = _isGroup;
        RemoveGhost();
        _mode = Mode.None;
        _appt = null;
        _moved = false;
        _isGroup = false;

        // A press + release without dragging past the threshold is a click → host (de)selects.
        if (!moved && appt is not null)
        {
            // A click is reported for any hit appointment that was not dragged, including locked
            // and read-only ones.
            _onClick?.Invoke(appt, _pressCtrl);
        }

        if (mode == Mode.None)
        {
            return; // a click on an event only selects; it doesn't move or resize it.
        }

        // Group gesture: apply the dragged item's delta to every selected slot (Outlook) —
        // skipped when it barely moved, so a selection click can't shuffle the group.
        if (wasGroup)
        {
            // A group press released without dragging emits nothing beyond the click.
            if (moved)
            {
                EmitGroup(p, mode, withShift);
            }
            return;
        }

        // The target column comes from the release point, not the press point.
        var colIndex = ColumnIndexAt(p.X);
        var col = _columns[colIndex];

        switch (mode)
        {
            // The `moved` guards mean a non-dragged press on an event matches no case, so it only
            // selects.
            case Mode.Move when appt is not null && moved:
            {
                var duration = _origEndMin - _origStartMin;
                var top = Math.Clamp(Snap((p.Y - _grabOffsetY) / PxPerMin), 0, 1440 - duration);
                // The new start is built from the drop column's day, so moving across columns can
                // change both the date and the resource.
                var newStart = col.Day.AddMinutes(top);
                _onMove(new AppointmentMoveArgs
                {
                    Appointment = appt,
                    NewStart = newStart,
                    NewEnd = newStart.AddMinutes(duration),
                    FromResourceId = GrabbedResourceId(),
                    ToResourceId = col.ResourceId,
                    IsCopy = _copyDrag,
                    WithShift = withShift,
                });
                break;
            }
            case Mode.ResizeTop when appt is not null && moved:
            {
                var newStart = Math.Clamp(Snap(p.Y / PxPerMin), 0, Math.Max(0, _origEndMin - MinDurationMinutes));
                // The start is placed on the grab column's day, while the end keeps the
                // appointment's stored End.
                _onResize(new AppointmentResizeArgs
                {
                    Appointment = appt,
                    NewStart = _columns[_grabColumnIndex].Day.AddMinutes(newStart),
                    NewEnd = appt.End,
                    WithShift = withShift,
                });
                break;
            }
            case Mode.ResizeBottom when appt is not null && moved:
            {
                var newEnd = Math.Clamp(Snap(p.Y / PxPerMin), Math.Min(_origStartMin + MinDurationMinutes, 1440), 1440);
                _onResize(new AppointmentResizeArgs
                {
                    Appointment = appt,
                    NewStart = appt.Start,
                    NewEnd = _columns[_grabColumnIndex].Day.AddMinutes(newEnd),
                    WithShift = withShift,
                });
                break;
            }
            case Mode.Create:
            {
                // A plain click on empty area: no range — let the host open an Outlook-parity
                // quick-add.
                if (!moved && _onEmptyClick is not null)
                {
                    _onEmptyClick(new EmptySlotSelectedArgs
                    {
                        Start = col.Day.AddMinutes(_createStartMin),
                        ResourceId = col.ResourceId,
                        Position = ToRoot(p),
                    });
                    break;
                }
                double start, end;
                if (moved)
                {
                    var cur = Snap(p.Y / PxPerMin);
                    start = Math.Min(_createStartMin, cur);
                    end = Math.Max(_createStartMin, cur);
                    if (end - start < MinDurationMinutes)
                    {
                        end = start + MinDurationMinutes;
                    }
                }
                else
                {
                    start = _createStartMin;
                    // Example: a click at minute 1410 yields 1410–1440, only 30 minutes, because
                    // the end is capped at midnight.
                    end = Math.Min(start + DefaultCreateMinutes, 1440);
                }
                _onCreate(new AppointmentCreateArgs
                {
                    Start = col.Day.AddMinutes(start),
                    End = col.Day.AddMinutes(end),
                    ResourceId = col.ResourceId,
                    Position = ToRoot(p),
                });
                break;
            }
        }
    }

    private void OnPointerCanceled(object sender, PointerRoutedEventArgs e)
    {
        // A cancel drops the ghost and the gesture without emitting anything; hover state is left
        // as it is.
        RemoveGhost();
        _mode = Mode.None;
        _appt = null;
        _moved = false;
    }

    private void OnPointerExited(object sender, PointerRoutedEventArgs e)
    {
        var cursorOut = _onCursor;
        cursorOut?.Invoke(null);

        if (_hoverAppt is not null) { _hoverAppt = null; _onHover?.Invoke(null!, default); }
    }

    // ---- Cursor: pointing shifts per-hover (resize band vs move grab) ----

    private void UpdateCursor(EventLayout? hit, Point p)
    {
        if (_onCursor is null)
        {
            return;
        }

        // Passing null restores the default cursor over empty space, locked items and read-only
        // grids.
        if (_isReadOnly || hit is not { } layout || layout.Appointment.IsLocked)
        {
            _onCursor(null);
            return;
        }

        var resizable = _isResizable?.Invoke(layout.Appointment) ?? true;
        var topEdge = layout.StartMinutes * PxPerMin;
        var botEdge = layout.EndMinutes * PxPerMin;
        // This is the same edge test as the press, so the cursor shows the gesture a press would
        // start.
        var onEdge = resizable && ((p.Y - topEdge) < EdgeThreshold || (botEdge - p.Y) < EdgeThreshold);
        _onCursor(onEdge ? InputSystemCursorShape.SizeNorthSouth : InputSystemCursorShape.SizeAll);
    }

    // ---- External drag-in (unscheduled components from the sidebar) ----

    private void OnDragOver(object sender, DragEventArgs e)
    {
        // For data that is not droppable, AcceptedOperation stays unset, so the drop is not
        // accepted.
        if (ExternalDropHandler.GetDroppable(e.DataView) is not { } item)
        {
            return;
        }

        e.AcceptedOperation = DataPackageOperation.Copy;
        var p = e.GetPosition(_overlay);
        var colIndex = ColumnIndexAt(p.X);
        var top = Snap(p.Y / PxPerMin);
        DrawGhost(colIndex, top, top + DropDurationMinutes(item), null);
    }

    private void OnDrop(object sender, DragEventArgs e)
    {
        // The ghost is removed before the null checks, so a rejected drop never leaves one behind.
        var item = ExternalDropHandler.GetDroppable(e.DataView);
        RemoveGhost();
        if (item is null || _onExternalDrop is null)
        {
            return;
        }

        var p = e.GetPosition(_overlay);
        var col = _columns[ColumnIndexAt(p.X)];
        var top = Snap(p.Y / PxPerMin);
        var start = col.Day.AddMinutes(top);
        _onExternalDrop(new ExternalDropArgs
        {
            Item = item,
            Start = start,
            End = start.AddMinutes(DropDurationMinutes(item)),
            ResourceId = col.ResourceId,
        });
    }

    private void OnDragLeave(object sender, DragEventArgs e)
    {
        RemoveGhost();
    }

    private double DropDurationMinutes(ISchedulerDroppable item)
    {
        var minutes = item.DefaultDuration.TotalMinutes;
        // Example: a 10-minute default becomes 60, while a 45-minute default stays 45.
        return minutes >= MinDurationMinutes ? minutes : DefaultCreateMinutes;
    }

    private EventLayout? HitTest(double x, double y)
    {
        var colIndex = ColumnIndexAt(x);
        // This guards against a layout list shorter than the column list.
        if (colIndex < 0 || colIndex >= _columnLayouts.Count)
        {
            return null;
        }
        var minutes = y / PxPerMin;
        var colWidth = ColumnWidth;
        // The pointer's x offset inside its column, used to pick the overlap lane.
        var within = x - colIndex * colWidth;
        foreach (var layout in _columnLayouts[colIndex])
        {
            if (minutes >= layout.StartMinutes && minutes <= layout.EndMinutes)
            {
                // Example: a 120 px column with ColumnCount 3 gives 40 px lanes, so an offset of
                // 85 is lane 2, and the layout matches only if its ColumnIndex is 2. Both time
                // bounds are inclusive.
                var laneW = colWidth / Math.Max(1, layout.ColumnCount);
                var lane = laneW > 0 ? (int)(within / laneW) : 0;
                if (lane == layout.ColumnIndex)
                {
                    return layout;
                }
            }
        }
        // fallback: first overlapping layout regardless of lane (for small events)
        foreach (var layout in _columnLayouts[colIndex])
        {
            if (minutes >= layout.StartMinutes && minutes <= layout.EndMinutes)
            {
                return layout;
            }
        }
        return null;
    }

    // Ghost position of the grabbed item (multi-select group gesture) — same formulas
    // as the single-item path, derived from the pointer and the current modifiers.
    private (int ColDelta, double TopDelta, double BottomDelta, double EndDelta) GroupDelta(Point p, int colIndex)
    {
        var maxCol = _columns.Count - 1;
        // dT is the grabbed item's snapped top minus its original start, clamped so the earliest
        // group start stays ≥ 0 and the latest end ≤ 1440. Example: a group spanning 480–1380
        // dragged +120 is limited to +60.
        var dT = Math.Clamp(Snap((p.Y - _grabOffsetY) / PxPerMin) - _origStartMin, -_grpMinStart, 1440 - _grpMaxEnd);
        // dC is clamped so that every item's column stays between 0 and the last column.
        var dC = Math.Clamp(colIndex - _grabColumnIndex, -_grpMinCol, maxCol - _grpMaxCol);
        // dBot is the start delta for a top resize. Its upper bound is the smallest item length
        // minus 15, so every item keeps at least 15 minutes.
        var dBot = Math.Clamp(Snap(p.Y / PxPerMin) - _origStartMin,
            -_grpMinStart, _group.Min(g => g.EndMin - MinDurationMinutes - g.StartMin));
        // dE is the end delta for a bottom resize. Its lower bound keeps every item at least 15
        // minutes long, and its upper bound keeps every end at or before 1440.
        var dE = Math.Clamp(Snap(p.Y / PxPerMin) - _origEndMin,
            _group.Max(g => g.StartMin + MinDurationMinutes - g.EndMin), _group.Min(g => 1440 - g.EndMin));
        return (dC, dT, dBot, dE);
    }

    private void DrawGroupGhosts(Point p, int colIndex)
    {
        var (dC, dT, dBot, dE) = GroupDelta(p, colIndex);
        var items = new List<(int Col, double Start, double End, AppointmentModel? Appt)>(_group.Count);
        foreach (var g in _group)
        {
            // Move shifts both edges and the column; a top resize moves only the start, and a
            // bottom resize only the end.
            switch (_mode)
            {
                case Mode.Move:
                    items.Add((g.Col + dC, g.StartMin + dT, g.EndMin + dT, g.Appt));
                    break;
                case Mode.ResizeTop:
                    items.Add((g.Col, g.StartMin + dBot, g.EndMin, g.Appt));
                    break;
                case Mode.ResizeBottom:
                    items.Add((g.Col, g.StartMin, g.EndMin + dE, g.Appt));
                    break;
            }
        }
        DrawGhosts(items);
    }

    private void EmitGroup(Point p, Mode mode, bool withShift)
    {
        // The delta is recomputed from the release point with the release's modifiers, so it can
        // differ from the last ghost drawn.
        var (dC, dT, dBot, dE) = GroupDelta(p, ColumnIndexAt(p.X));
        switch (mode)
        {
            // A zero delta or a missing handler emits nothing.
            case Mode.Move when (dC != 0 || dT != 0) && _onMoveMany is not null:
            {
                var items = new List<AppointmentMoveItem>(_group.Count);
                var seen = new List<AppointmentModel>();
                foreach (var g in _group)
                {
                    // Duplicates are skipped with Same, so an appointment laid out in several
                    // columns moves once, using the column of its first entry.
                    if (seen.Any(s => Same(s, g.Appt)))
                    {
                        continue;
                    }
                    seen.Add(g.Appt);
                    var toCol = g.Col + dC;
                    // The start is the appointment's stored Start plus the day difference between
                    // columns plus dT, which keeps the stored duration. Example: two days later
                    // with dT 30 shifts it by 2 days and 30 minutes.
                    var start = g.Appt.Start + (_columns[toCol].Day - _columns[g.Col].Day) + TimeSpan.FromMinutes(dT);
                    items.Add(new AppointmentMoveItem
                    {
                        Appointment = g.Appt,
                        NewStart = start,
                        NewEnd = start + (g.Appt.End - g.Appt.Start),
                        FromResourceId = _columns[g.Col].ResourceId,
                        ToResourceId = _columns[toCol].ResourceId,
                    });
                }
                _onMoveMany(new AppointmentsMoveArgs { Items = items, IsCopy = _copyDrag, WithShift = withShift });
                break;
            }
            case Mode.ResizeTop when dBot != 0 && _onResizeMany is not null:
                _onResizeMany(new AppointmentsResizeArgs { Items = BuildResizeItems(top: true, dBot), WithShift = withShift });
                break;
            case Mode.ResizeBottom when dE != 0 && _onResizeMany is not null:
                _onResizeMany(new AppointmentsResizeArgs { Items = BuildResizeItems(top: false, dE), WithShift = withShift });
                break;
        }
    }

    private List<AppointmentResizeItem> BuildResizeItems(bool top, double delta)
    {
        var seen = new List<AppointmentModel>();
        var items = new List<AppointmentResizeItem>();
        foreach (var g in _group)
        {
            // _group holds one entry per layout, so an appointment laid out in several columns
            // appears more than once. Only one item is emitted per appointment, to avoid resizing
            // it twice; a top resize reads its first entry and a bottom resize its last.
            if (seen.Any(s => Same(s, g.Appt)))
            {
                continue;
            }
            seen.Add(g.Appt);
            var e = top ? g : _group.Last(x => Same(x.Appt, g.Appt));
            // The chosen entry's column day anchors its minute offset plus the delta.
            var day = _columns[e.Col].Day;
            items.Add(new AppointmentResizeItem
            {
                Appointment = g.Appt,
                NewStart = top ? day.AddMinutes(e.StartMin + delta) : g.Appt.Start,
                NewEnd = top ? g.Appt.End : day.AddMinutes(e.EndMin + delta),
            });
        }
        return items;
    }

    // ---- Ghost ----

    private void DrawGhost(int columnIndex, double startMin, double endMin, AppointmentModel? appt)
        => DrawGhosts([(columnIndex, startMin, endMin, appt)]);

    private void DrawGhosts(IReadOnlyList<(int Col, double Start, double End, AppointmentModel? Appt)> items)
    {
        // The pool only grows here; spares beyond the item count are collapsed rather than
        // removed.
        while (_ghostPool.Count < items.Count)
        {
            var ghost = new Border
            {
                CornerRadius = new CornerRadius(4),
                BorderThickness = new Thickness(1.5),
                BorderBrush = _palette.AccentForeground,
                IsHitTestVisible = false,
                Opacity = 0.8,
            };
            _ghostPool.Add(ghost);
            _overlay.Children.Add(ghost);
        }
        for (var i = items.Count; i < _ghostPool.Count; i++)
        {
            _ghostPool[i].Visibility = Visibility.Collapsed;
        }

        var colWidth = ColumnWidth;
        for (var i = 0; i < items.Count; i++)
        {
            var (colIndex, startMin, endMin, appt) = items[i];
            var ghost = _ghostPool[i];
            ghost.Visibility = Visibility.Visible;
            // Create and drop ghosts have no appointment and use the palette default background.
            ghost.Background = (appt?.BackColor is { } c) ? new SolidColorBrush(c) : _palette.EventDefaultBack;
            // On resize, hover the moving edge with its time pill; otherwise the copy badge while
            // a move will push a duplicate.
            ghost.Child = ResizeReadout(startMin, endMin) ?? (FrameworkElement?)CopyBadge();
            // An inset of 2 px on each side comes from the +2 on the left and the −4 on the width.
            Microsoft.UI.Xaml.Controls.Canvas.SetLeft(ghost, colIndex * colWidth + 2);
            Microsoft.UI.Xaml.Controls.Canvas.SetTop(ghost, startMin * PxPerMin);
            ghost.Width = Math.Max(0, colWidth - 4);
            // The ghost is never shorter than 15 minutes, even if the range is.
            ghost.Height = Math.Max(MinDurationMinutes * PxPerMin, (endMin - startMin) * PxPerMin);
        }
    }

    // Translucent time callout floating over the edge being dragged during a resize.
    private FrameworkElement? ResizeReadout(double startMin, double endMin)
    {
        // The readout depends on the shared _mode, so move and create ghosts get none.
        var top = _mode == Mode.ResizeTop;
        if (!top && _mode != Mode.ResizeBottom)
        {
            return null;
        }
        // Adding minutes to DateTime.MinValue yields a time of day to format. Minute 1440 rolls to
        // the next midnight and shows as 12:00.
        var at = DateTime.MinValue.AddMinutes(top ? startMin : endMin);
        return new Border
        {
            Background = EventBlockFactory.TimePillBackBrush,
            CornerRadius = new CornerRadius(9),
            Padding = new Thickness(8, 3, 8, 3),
            Margin = new Thickness(0, 2, 0, 2),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = top ? VerticalAlignment.Top : VerticalAlignment.Bottom,
            IsHitTestVisible = false,
            Child = new TextBlock
            {
                Text = at.ToString("h:mm tt"),
                FontSize = 14.0,
                FontWeight = FontWeights.SemiBold,
                Foreground = EventBlockFactory.TimePillForegroundBrush,
                TextWrapping = TextWrapping.NoWrap,
            },
        };
    }

    // "+ Copy" badge on the ghost while a Ctrl-drag move will push a duplicate instead.
    private FrameworkElement? CopyBadge()
    {
        // This reads the shared mode, so group moves show the badge on every ghost.
        if (_mode != Mode.Move || !_copyDrag)
        {
            return null;
        }
        return new Border
        {
            Background = EventBlockFactory.TimePillBackBrush,
            CornerRadius = new CornerRadius(9),
            Padding = new Thickness(8, 3, 8, 3),
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            IsHitTestVisible = false,
            Child = new TextBlock
            {
                Text = "+ Copy",
                FontSize = 12.0,
                FontWeight = FontWeights.SemiBold,
                Foreground = EventBlockFactory.TimePillForegroundBrush,
                TextWrapping = TextWrapping.NoWrap,
            },
        };
    }

    private void RemoveGhost()
    {
        // Borders are detached and the pool emptied, so the next draw builds fresh ones.
        foreach (var ghost in _ghostPool)
        {
            _overlay.Children.Remove(ghost);
        }
        _ghostPool.Clear();
    }

    /// <summary>Snaps to the minor tick; Alt (fine) snaps to whole minutes instead.</summary>
    private double Snap(double minutes)
    {
        // Example with a 15-minute tick: 67 minutes gives 67/15 ≈ 4.47, which rounds to 4, giving
        // 60. With Alt the step is 1 minute.
        var step = _fineSnap ? 1 : _increment.MinorTick.TotalMinutes;
        // A non-positive tick disables rounding but still clamps to the day.
        if (step <= 0)
        {
            return Math.Clamp(minutes, 0, 1440);
        }
        return Math.Clamp(Math.Round(minutes / step) * step, 0, 1440);
    }

    private int ColumnIndexAt(double x)
    {
        if (_columns.Count == 0)
        {
            return 0;
        }
        var colWidth = ColumnWidth;
        // Points past the right edge map to the last column. Negative x truncates toward zero and
        // clamps to 0; for example, −50 / 100 becomes 0.
        return Math.Clamp(colWidth > 0 ? (int)(x / colWidth) : 0, 0, _columns.Count - 1);
    }

    private object? GrabbedResourceId()
        => _grabColumnIndex >= 0 && _grabColumnIndex < _columns.Count ? _columns[_grabColumnIndex].ResourceId : null;

    private Point? ToRoot(Point overlayPoint)
    {
        // Null is returned when the overlay has no XamlRoot content, so callbacks receive no
        // position.
        var root = _overlay.XamlRoot?.Content;
        return root is null ? null : _overlay.TransformToVisual(root).TransformPoint(overlayPoint);
    }

    /// <summary>
    /// A null Id on `a` falls back to reference equality only.
    /// </summary>
    private static bool Same(AppointmentModel a, AppointmentModel b) =>
        ReferenceEquals(a, b) || (a.Id is not null && Equals(a.Id, b.Id));

    private void BuildGroup(IReadOnlyList<AppointmentModel> selection)
    {
        for (var col = 0; col < _columnLayouts.Count; col++)
        {
            foreach (var el in _columnLayouts[col])
            {
                // Locked selected appointments are left out, so they stay put while the rest of
                // the group moves.
                if (!el.Appointment.IsLocked && selection.Any(s => Same(s, el.Appointment)))
                {
                    _group.Add(new GroupItem(col, el.StartMinutes, el.EndMinutes, el.Appointment));
                }
            }
        }
        // When no unlocked item is found, the press remains a single-item gesture.
        if (_group.Count == 0)
        {
            return;
        }
        _isGroup = true;
        // These bounds are fixed for the whole gesture and feed GroupDelta's clamps.
        _grpMinCol = _group.Min(g => g.Col);
        _grpMaxCol = _group.Max(g => g.Col);
        _grpMinStart = _group.Min(g => g.StartMin);
        _grpMaxEnd = _group.Max(g => g.EndMin);
    }

    private enum Mode
    {
        None,
        Move,
        ResizeTop,
        ResizeBottom,
        Create,
    }
}
