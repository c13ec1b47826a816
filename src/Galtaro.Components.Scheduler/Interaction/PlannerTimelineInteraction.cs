// Planner focused editor. A single overlay Canvas sits on top of the lane bands
// (total-width x, band-top + vertical-rank y) and owns pointer input, so dragging
// appointments between resource rows is straightforward to express as coordinates.
// Modes: move whole event, resize start/end edge, create new (rubber band),
// click-to-open. While active it publishes a Canvas ghost for live feedback; on commit
// it reports intent to the host.

using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
using Windows.Foundation;
using Windows.System;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>
/// Gesture state lives in the mode fields. A press sets it, each move reads it to paint the ghost,
/// and a release or cancel clears it. Release reports the result through exactly one of the
/// callbacks, or through none.
/// </summary>
internal sealed class PlannerTimelineInteraction
{
    // How close to an appointment's edge counts as a resize grab.
    private const double EdgeThreshold = 7.0;

    // Movement under this is a click, over it a drag.
    private const double DragThreshold = 4.0;

    // Shortest duration a resize or create gesture can produce.
    private const double MinDurationMinutes = 15.0;

    // Duration for an external drop of an item shorter than the minimum.
    private const double DefaultCreateMinutes = 60.0;

    private readonly Canvas _overlay;
    private readonly IReadOnlyList<PlannerLaneBand> _bands;
    private readonly double _pixelsPerMinute;
    /// <summary>
    /// Height of one lane row inside a band. HitTest divides the y offset within a band by it to
    /// get the row rank, and the ghost is always drawn one row tall.
    /// </summary>
    private readonly double _rowHeight;
    private readonly double _totalMinutes;
    /// <summary>
    /// Grid step used by Snap. A value of zero or less turns rounding off and leaves only clamping
    /// to the timeline.
    /// </summary>
    private readonly double _snapMinutes;
    private readonly SchedulerPalette _palette;
    private readonly bool _isReadOnly;
    /// <summary>
    /// The move callback receives the appointment, the source resource, the target resource, the
    /// new start and end minutes, the copy flag and the shift-extend flag, in that order.
    /// </summary>
    private readonly Action<AppointmentModel, object?, object?, double, double, bool, bool> _onMove;
    /// <summary>
    /// The resize callback receives the appointment, the resource it was grabbed on, the new start,
    /// the new end and the shift-extend flag.
    /// </summary>
    private readonly Action<AppointmentModel, object?, double, double, bool> _onResize;
    private readonly Action<object?, double, double, Point?> _onCreate;
    private readonly Action<ISchedulerDroppable, object?, double, double>? _onExternalDrop;
    private readonly Action<AppointmentModel, Point?>? _onContext;
    private readonly Action<AppointmentModel, bool>? _onClick;
    private readonly Action<object?, double, Point?>? _onEmptyClick;
    private readonly Action<AppointmentModel?, Point>? _onHover;
    /// <summary>
    /// The appointment last reported to _onHover. It is compared by reference, so the callback
    /// fires only when the hovered appointment changes.
    /// </summary>
    private AppointmentModel? _hoverAppt;

    // Ctrl state captured at pointer-press, passed on with clicks.
    private bool _pressCtrl;

    /// <summary>
    /// Click mode ignores movement. It is chosen for read-only or locked appointments, so they can
    /// still be selected but never dragged.
    /// </summary>
    private enum Mode { None, Click, Move, ResizeStart, ResizeEnd, Create }

    private Mode _mode = Mode.None;
    private AppointmentModel? _appt;
    /// <summary>
    /// This value and _origEndMin are the grabbed layout's bounds at press time. Move keeps their
    /// difference as the duration, and each resize holds the opposite edge fixed at one of them.
    /// </summary>
    private double _origStartMin;
    private double _origEndMin;
    /// <summary>
    /// Distance from the layout's left edge to the press x. Keeping it means the same point of the
    /// event stays under the pointer, so the event does not jump to start at the cursor.
    /// </summary>
    private double _grabOffsetX;
    /// <summary>
    /// Snapped anchor minute of a create gesture. The other edge follows the pointer on either side
    /// of it.
    /// </summary>
    private double _createStartMin;
    /// <summary>
    /// Band under the press. Resize and create stay on this band whatever the pointer's later y is,
    /// and Move uses it as the source resource.
    /// </summary>
    private int _grabBandIndex;
    private Point _pressPoint;
    /// <summary>
    /// Latches true once the pointer leaves the threshold square. Coming back near the press point
    /// still counts as a drag.
    /// </summary>
    private bool _moved;
    /// <summary>
    /// Re-read from the modifiers on press, move and release, so toggling fine snap mid-gesture
    /// affects the next snapped value.
    /// </summary>
    private bool _fineSnap;
    private bool _copyDrag;
    /// <summary>
    /// A single ghost element is reused across moves. DrawGhost creates it lazily, and RemoveGhost
    /// takes it off the canvas and nulls it.
    /// </summary>
    private Border? _ghost;

    public PlannerTimelineInteraction(
        Canvas overlay,
        IReadOnlyList<PlannerLaneBand> bands,
        double pixelsPerMinute,
        double rowHeight,
        double totalMinutes,
        double snapMinutes,
        SchedulerPalette palette,
        bool isReadOnly,
        Action<AppointmentModel, object?, object?, double, double, bool, bool> onMove,
        Action<AppointmentModel, object?, double, double, bool> onResize,
        Action<object?, double, double, Point?> onCreate,
        Action<ISchedulerDroppable, object?, double, double>? onExternalDrop = null,
        Action<AppointmentModel, Point?>? onContext = null,
        Action<AppointmentModel, bool>? onClick = null,
        Action<object?, double, Point?>? onEmptyClick = null,
        Action<AppointmentModel?, Point>? onHover = null)
    {
        _overlay = overlay;
        _bands = bands;
        _pixelsPerMinute = pixelsPerMinute;
        _rowHeight = rowHeight;
        _totalMinutes = totalMinutes;
        _snapMinutes = snapMinutes;
        _palette = palette;
        _isReadOnly = isReadOnly;
        _onMove = onMove;
        _onResize = onResize;
        _onCreate = onCreate;
        _onExternalDrop = onExternalDrop;
        _onContext = onContext;
        _onClick = onClick;
        _onEmptyClick = onEmptyClick;
        _onHover = onHover;

        // Pointer handlers are wired even when read-only, so clicks, context requests and hover
        // keep working.
        _overlay.PointerPressed += OnPointerPressed;
        _overlay.PointerMoved += OnPointerMoved;
        _overlay.PointerReleased += OnPointerReleased;
        _overlay.PointerCanceled += OnPointerCanceled;
        _overlay.PointerExited += OnPointerExited;

        // Drop handling is only wired when editing is allowed, so a read-only timeline never
        // receives external drops.
        if (!_isReadOnly)
        {
            _overlay.AllowDrop = true;
            _overlay.DragOver += OnDragOver;
            _overlay.Drop += OnDrop;
            _overlay.DragLeave += OnDragLeave;
        }
    }

    // --- coordinate helpers ---

    // Snaps minutes to the grid (one minute under fine snap), clamped to the timeline.
    private double Snap(double minutes)
    {
        // Fine snap forces a one-minute step regardless of the configured grid.
        double snapMinutes = _fineSnap ? 1.0 : _snapMinutes;
        // With a 15-minute grid, 37 minutes gives 2.47, which rounds to 2, so 30. 38 gives 2.53,
        // which rounds to 3, so 45. Math.Round sends midpoints to the even value by default, so
        // 7.5 becomes 0 and 22.5 becomes 30.
        return snapMinutes <= 0
            ? Math.Clamp(minutes, 0, _totalMinutes)
            : Math.Clamp(Math.Round(minutes / snapMinutes) * snapMinutes, 0, _totalMinutes);
    }

    // Band under a y position; falls back to the nearest band when between bands (a gap).
    private int BandIndexAt(double y)
    {
        // An exact hit wins. With no bands the -1 is returned as is, and callers treat it as no
        // resource.
        int exact = BandIndexContaining(y);
        if (exact >= 0 || _bands.Count == 0)
            return exact;

        int nearest = 0;
        double best = double.MaxValue;
        for (int i = 0; i < _bands.Count; i++)
        {
            var b = _bands[i];
            // Distance from y to the band: measured to the band's top when y is above it,
            // otherwise to its bottom. With bands at 0–40 and 50–90, y 46 gives gaps of 6 and 4,
            // so the second band is chosen. The strict comparison keeps the earlier band on a tie.
            double gap = y < b.Top ? b.Top - y : y - (b.Top + b.Height);
            if (gap < best)
            {
                best = gap;
                nearest = i;
            }
        }

        return nearest;
    }

    private int BandIndexContaining(double y)
    {
        for (int i = 0; i < _bands.Count; i++)
        {
            if (y >= _bands[i].Top && y < _bands[i].Top + _bands[i].Height)
                return i;
        }

        return -1;
    }

    /// <summary>
    /// Out-of-range indices, such as -1 from an empty band list, give a null resource instead of
    /// throwing.
    /// </summary>
    private object? BandResource(int index) => index < 0 || index >= _bands.Count ? null : _bands[index].ResourceId;

    /// <summary>
    /// Maps an overlay point into the coordinates of the window's root content for the host's
    /// popups. Returns null while the overlay has no XamlRoot.
    /// </summary>
    private Point? ToRoot(Point overlayPoint)
    {
        var root = _overlay.XamlRoot?.Content;
        return root is null ? null : _overlay.TransformToVisual(root).TransformPoint(overlayPoint);
    }

    // --- hit-testing ---

    // Topmost event under the point, preferring the lane row it overlaps (visual stacking).
    private EventLayout? HitTest(double x, double y)
    {
        // Only exact containment is used here, so a pointer in a gap between bands hits nothing.
        int index = BandIndexContaining(y);
        if (index < 0)
            return null;

        var band = _bands[index];
        double minutes = x / _pixelsPerMinute;
        // Row rank inside the band, clamped so a y past the last row, or a band with zero rows,
        // still gives a valid rank. For example, Top 100 with a row height of 30 and y at 175
        // gives 2.5, truncated to rank 2.
        int rank = Math.Clamp((int)((y - band.Top) / _rowHeight), 0, Math.Max(0, band.RowCount - 1));

        foreach (var layout in band.Layout)
        {
            // Bounds are inclusive at both ends. Where two events touch, the one listed first in
            // Layout wins.
            if (minutes >= layout.StartMinutes && minutes <= layout.EndMinutes && layout.ColumnIndex == rank)
                return layout;
        }

        // Fall back to any hit (the pointer can sit on a lane another layout is drawn in).
        foreach (var layout in band.Layout)
        {
            if (minutes >= layout.StartMinutes && minutes <= layout.EndMinutes)
                return layout;
        }

        return null;
    }

    // --- pointer ---

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(_overlay);
        double x = point.Position.X;
        double y = point.Position.Y;
        HideHover();

        // A right press clears any gesture and only reports a context request. The pointer is not
        // captured.
        if (point.Properties.IsRightButtonPressed)
        {
            _mode = Mode.None;
            _appt = null;
            if (_onContext is not null)
            {
                var hit = HitTest(x, y);
                if (hit is { } contextLayout)
                    _onContext(contextLayout.Appointment, ToRoot(new Point(x, y)));
            }

            e.Handled = true;
            return;
        }

        _pressPoint = new Point(x, y);
        _moved = false;
        // Ctrl is read at press time, and clicks reported on release carry that value.
        _pressCtrl = (e.KeyModifiers & VirtualKeyModifiers.Control) != 0;
        _fineSnap = InteractionModifiers.IsFineSnap(e.KeyModifiers);
        // Uses the nearest-band fallback, so a press in a gap still gets a band. The result is -1
        // only when there are no bands.
        _grabBandIndex = BandIndexAt(y);

        var overlayHit = HitTest(x, y);
        if (overlayHit is { } hitLayout && (_isReadOnly || hitLayout.Appointment.IsLocked))
        {
            _appt = hitLayout.Appointment;
            _mode = Mode.Click;
            _overlay.CapturePointer(e.Pointer);
            e.Handled = true;
            return;
        }

        if (overlayHit is { } layout)
        {
            _appt = layout.Appointment;
            _origStartMin = layout.StartMinutes;
            _origEndMin = layout.EndMinutes;
            // A layout starting at minute 60 at 2 px per minute begins at x 120. A press at x 150
            // stores an offset of 30.
            _grabOffsetX = x - layout.StartMinutes * _pixelsPerMinute;

            double startX = layout.StartMinutes * _pixelsPerMinute;
            double endX = layout.EndMinutes * _pixelsPerMinute;

            // The start edge is tested first. On an event narrower than twice the threshold, a
            // press near both edges resizes the start.
            if (x - startX < EdgeThreshold)
                _mode = Mode.ResizeStart;
            else if (endX - x < EdgeThreshold)
                _mode = Mode.ResizeEnd;
            else
                _mode = Mode.Move;
        }
        else if (!_isReadOnly && _grabBandIndex >= 0)
        {
            _appt = null;
            _mode = Mode.Create;
            _createStartMin = Snap(x / _pixelsPerMinute);
        }
        else
        {
            _appt = null;
            _mode = Mode.None;
        }

        // Capture keeps moves and the release coming to the overlay even after the pointer leaves
        // it.
        if (_mode != Mode.None)
            _overlay.CapturePointer(e.Pointer);

        e.Handled = true;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(_overlay);
        var pos = point.Position;

        // With no gesture active, a move only probes for hover.
        if (_mode == Mode.None)
        {
            var hit = HitTest(pos.X, pos.Y)?.Appointment;
            if (!ReferenceEquals(hit, _hoverAppt))
            {
                _hoverAppt = hit;
                _onHover?.Invoke(hit, pos);
            }

            return;
        }

        if (_mode == Mode.Click)
            return;

        _fineSnap = InteractionModifiers.IsFineSnap(e.KeyModifiers);
        _copyDrag = InteractionModifiers.IsCopy(e.KeyModifiers);
        // While the pointer stays under the threshold on both axes, nothing is drawn. A 3-pixel
        // wiggle still ends as a click on release.
        if (!_moved && Math.Abs(pos.X - _pressPoint.X) < DragThreshold && Math.Abs(pos.Y - _pressPoint.Y) < DragThreshold)
            return;

        _moved = true;

        int targetIndex = BandIndexAt(pos.Y);

        switch (_mode)
        {
            case Mode.Move:
            {
                double duration = _origEndMin - _origStartMin;
                // The upper bound keeps the end inside the timeline. With 1440 total minutes and a
                // 90-minute event, a pointer at minute 1420 clamps the start to 1350.
                double newStart = Math.Clamp(Snap((pos.X - _grabOffsetX) / _pixelsPerMinute), 0, _totalMinutes - duration);
                DrawGhost(targetIndex, newStart, newStart + duration, _appt);
                break;
            }

            case Mode.ResizeStart:
            {
                // The start cannot come within MinDurationMinutes of the fixed end, so an end at
                // minute 60 caps the start at 45. Math.Max keeps that cap from going negative.
                double value = Math.Clamp(Snap(pos.X / _pixelsPerMinute), 0, Math.Max(0, _origEndMin - MinDurationMinutes));
                // Resize ghosts stay on the grabbed band. Only Move follows the pointer to another
                // band.
                DrawGhost(_grabBandIndex, value, _origEndMin, _appt);
                break;
            }

            case Mode.ResizeEnd:
            {
                // The end stays at least MinDurationMinutes after the fixed start, but never past
                // the timeline. With a start of 1430 and 1440 total minutes, the lower bound
                // becomes 1440.
                double value = Math.Clamp(Snap(pos.X / _pixelsPerMinute), Math.Min(_origStartMin + MinDurationMinutes, _totalMinutes), _totalMinutes);
                DrawGhost(_grabBandIndex, _origStartMin, value, _appt);
                break;
            }

            case Mode.Create:
            {
                double current = Snap(pos.X / _pixelsPerMinute);
                // Min and Max let the drag run left of the anchor. An anchor of 120 with the
                // pointer snapping to 90 gives 90–120.
                double start = Math.Min(_createStartMin, current);
                double end = Math.Max(_createStartMin, current);
                // A span shorter than the minimum is stretched forward from its start. A
                // zero-length drag at minute 30 becomes 30–45.
                if (end - start < MinDurationMinutes)
                    end = start + MinDurationMinutes;

                DrawGhost(_grabBandIndex, start, end, null);
                break;
            }
        }
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_mode == Mode.None)
            return;

        // Click mode reports the appointment without reading the release position or modifiers.
        if (_mode == Mode.Click)
        {
            var clicked = _appt;
            _mode = Mode.None;
            _appt = null;
            if (clicked is not null)
                _onClick?.Invoke(clicked, _pressCtrl);

            return;
        }

        var point = e.GetCurrentPoint(_overlay);
        var pos = point.Position;
        _fineSnap = InteractionModifiers.IsFineSnap(e.KeyModifiers);
        _copyDrag = InteractionModifiers.IsCopy(e.KeyModifiers);
        bool extend = InteractionModifiers.IsShift(e.KeyModifiers);
        int targetIndex = BandIndexAt(pos.Y);
        // Gesture state is copied into locals and the fields are reset before any callback runs,
        // so a callback that rebuilds the view or starts new input finds an idle controller.
        var mode = _mode;
        var appt = _appt;
        bool moved = _moved;

        RemoveGhost();
        _mode = Mode.None;
        _appt = null;
        _moved = false;

        // A press on an appointment that never passed the drag threshold is a click, whichever of
        // Move or the two resize modes was chosen at press.
        if (!moved && appt is not null)
        {
            _onClick?.Invoke(appt, _pressCtrl);
            return;
        }

        switch (mode)
        {
            case Mode.Move:
                if (appt is not null && moved)
                {
                    double duration = _origEndMin - _origStartMin;
                    // The result is recomputed from the release position and the modifiers at
                    // release, using the same formula as OnPointerMoved. Keep the two in step so
                    // the commit matches the last ghost.
                    double newStart = Math.Clamp(Snap((pos.X - _grabOffsetX) / _pixelsPerMinute), 0, _totalMinutes - duration);
                    // The source is the band under the press and the target is the band under the
                    // release.
                    _onMove(appt, BandResource(_grabBandIndex), BandResource(targetIndex), newStart, newStart + duration, _copyDrag, extend);
                }

                break;

            case Mode.ResizeStart:
                if (appt is not null && moved)
                {
                    double value = Math.Clamp(Snap(pos.X / _pixelsPerMinute), 0, Math.Max(0, _origEndMin - MinDurationMinutes));
                    _onResize(appt, BandResource(_grabBandIndex), value, _origEndMin, extend);
                }

                break;

            case Mode.ResizeEnd:
                if (appt is not null && moved)
                {
                    double value = Math.Clamp(Snap(pos.X / _pixelsPerMinute), Math.Min(_origStartMin + MinDurationMinutes, _totalMinutes), _totalMinutes);
                    _onResize(appt, BandResource(_grabBandIndex), _origStartMin, value, extend);
                }

                break;

            case Mode.Create:
            {
                // A create press without a drag counts as an empty-slot click at the snapped press
                // minute.
                if (!moved)
                {
                    _onEmptyClick?.Invoke(BandResource(_grabBandIndex), _createStartMin, ToRoot(pos));
                    break;
                }

                double current = Snap(pos.X / _pixelsPerMinute);
                double start = Math.Min(_createStartMin, current);
                double end = Math.Max(_createStartMin, current);
                if (end - start < MinDurationMinutes)
                    end = start + MinDurationMinutes;

                _onCreate(BandResource(_grabBandIndex), start, end, ToRoot(pos));
                break;
            }
        }
    }

    /// <summary>
    /// A cancel drops the gesture without invoking any callback.
    /// </summary>
    private void OnPointerCanceled(object sender, PointerRoutedEventArgs e)
    {
        RemoveGhost();
        _mode = Mode.None;
        _appt = null;
        _moved = false;
    }

    private void OnPointerExited(object sender, PointerRoutedEventArgs e) => HideHover();

    private void HideHover()
    {
        // Repeated calls are no-ops until hover is set again, so the host hears only one clear.
        if (_hoverAppt is null)
            return;

        _hoverAppt = null;
        // The cleared hover is reported with a null appointment and a default point.
        _onHover?.Invoke(null, default);
    }

    // --- external drag-in (a draggable piece dropped from outside the scheduler) ---

    private void OnDragOver(object sender, DragEventArgs e)
    {
        // An unrecognised item returns without setting AcceptedOperation or drawing a ghost.
        var item = ExternalDropHandler.GetDroppable(e.DataView);
        if (item is null)
            return;

        e.AcceptedOperation = Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy;
        var pos = e.GetPosition(_overlay);
        double start = Snap(pos.X / _pixelsPerMinute);
        // Uses the same start and duration calculation as OnDrop, so the ghost previews the
        // committed range.
        DrawGhost(BandIndexAt(pos.Y), start, start + DropDurationMinutes(item), null);
    }

    private void OnDrop(object sender, DragEventArgs e)
    {
        var item = ExternalDropHandler.GetDroppable(e.DataView);
        // The ghost is removed first, so it disappears even when the drop is ignored.
        RemoveGhost();

        if (item is null || _onExternalDrop is null)
            return;

        var pos = e.GetPosition(_overlay);
        double start = Snap(pos.X / _pixelsPerMinute);
        _onExternalDrop(item, BandResource(BandIndexAt(pos.Y)), start, start + DropDurationMinutes(item));
    }

    private void OnDragLeave(object sender, DragEventArgs e) => RemoveGhost();

    // Minutes an externally dropped item should occupy on the timeline — its own duration
    // when it is at least the minimum, else a default hour.
    private double DropDurationMinutes(ISchedulerDroppable item)
    {
        double minutes = item.DefaultDuration.TotalMinutes;
        // A 10-minute item gets 60 minutes. A 30-minute item keeps its 30.
        return minutes >= MinDurationMinutes ? minutes : DefaultCreateMinutes;
    }

    // --- ghost painting ---

    private void DrawGhost(int bandIndex, double startMin, double endMin, AppointmentModel? appt)
    {
        if (_bands.Count == 0)
            return;

        // The clamp lets an index of -1 paint on the first band instead of throwing.
        var band = _bands[Math.Clamp(bandIndex, 0, _bands.Count - 1)];

        if (_ghost is null)
        {
            _ghost = new Border
            {
                CornerRadius = new CornerRadius(4),
                BorderThickness = new Thickness(1.5),
                BorderBrush = _palette.AccentForeground,
                IsHitTestVisible = false,
                Opacity = 0.8
            };
            _overlay.Children.Add(_ghost);
        }

        // Background and badge are refreshed on every call because the appointment and the copy
        // modifier can change between calls.
        _ghost.Background = appt?.BackColor is { } c ? new SolidColorBrush(c) : _palette.EventDefaultBack;
        _ghost.Child = CopyBadge();
        // The 1-pixel inset here and the 2 pixels taken off width and height leave a gap around
        // the ghost.
        Canvas.SetLeft(_ghost, startMin * _pixelsPerMinute + 1);
        Canvas.SetTop(_ghost, band.Top + 1);
        // The width never drops below the width of MinDurationMinutes. At 2 px per minute that is
        // 30 pixels.
        _ghost.Width = Math.Max(MinDurationMinutes * _pixelsPerMinute, (endMin - startMin) * _pixelsPerMinute - 2);
        _ghost.Height = Math.Max(0, _rowHeight - 2);
    }

    private void RemoveGhost()
    {
        if (_ghost is null)
            return;

        _overlay.Children.Remove(_ghost);
        _ghost = null;
    }

    private FrameworkElement? CopyBadge()
    {
        // The badge only appears during a Move while the copy modifier is held.
        if (_mode != Mode.Move || !_copyDrag)
            return null;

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
                FontSize = 12,
                FontWeight = FontWeights.SemiBold,
                Foreground = EventBlockFactory.TimePillForegroundBrush,
                TextWrapping = TextWrapping.NoWrap
            }
        };
    }
}
