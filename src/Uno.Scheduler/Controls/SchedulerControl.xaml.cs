/*
 * Hosts a scheduler: a toolbar plus one child view (a time grid for Day and Week, or a month,
 * agenda or planner view) that RenderActiveView builds anew whenever a dependency property, the
 * theme or a renderer changes. Toolbar events write into those same properties, so control runs
 * toolbar → property → repaint → the toolbar state is pushed back in. Gestures raised by the child
 * views become public request events. The control never edits Appointments itself; it keeps only
 * the _selection list, which CommitSelection mirrors into SelectedAppointment,
 * SelectedAppointments and the time grid. Double-clicks are detected by timing successive single
 * clicks, and the time grid's scroll offsets carry over into the next grid that is built.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Uno.Scheduler.Contracts;
using Uno.Scheduler.Models;
using Uno.Scheduler.Rendering;

namespace Uno.Scheduler.Controls;

/// <summary>
/// All-in-one scheduler: toolbar (navigation, view modes, planner tools) + a host that
/// renders the full-fidelity view for the current <see cref="CurrentView"/>.
/// </summary>
public sealed partial class SchedulerControl : UserControl
{
    /// <summary>
    /// Theme of the last render, so ActualThemeChanged repaints only when the resolved theme
    /// actually differs from it.
    /// </summary>
    private ElementTheme _lastRenderedTheme;
    /// <summary>
    /// True only while CommitSelection writes SelectedAppointment, so OnSelectedAppointmentChanged
    /// ignores that write instead of rebuilding _selection from it; without it, a multi-selection
    /// would be cut down by the null that CommitSelection writes.
    /// </summary>
    private bool _selectionSyncing;
    /// <summary>
    /// Last scroll offsets reported by a TimeGridView; null until the first report, and handed to
    /// each newly built Day or Week grid so a repaint keeps the scroll position.
    /// </summary>
    private double? _scrollV;
    private double? _scrollH;

    /// <summary>
    /// Both collections are owned by the control; any change pushes the whole collection into the
    /// toolbar again (see the constructor).
    /// </summary>
    private readonly ObservableCollection<SchedulerToolbarButton> _toolbarButtons = new();
    private readonly ObservableCollection<SchedulerToolbarButton> _toolbarAdornments = new();
    /// <summary>
    /// Selection in click order, which is also the order SelectionChanged reports; CommitSelection
    /// must run after every change so the properties and the grid follow it.
    /// </summary>
    private readonly List<AppointmentModel> _selection = new();

    public SchedulerControl()
    {
        this.InitializeComponent();
        // Set here as well as in RenderActiveView so the surface has a themed background before
        // the first render runs on Loaded.
        Background = SchedulerPalette.For(ActualTheme).SurfaceBackground;
        // Each property set below can trigger RenderActiveView, which returns early while Toolbar
        // or ViewHost is still null.
        SelectedDate = new DateTimeOffset(DateTime.Today);
        Toolbar.PreviousClicked += (_, _) => Navigate(-1);
        Toolbar.NextClicked += (_, _) => Navigate(1);
        // SelectedDates is cleared before the date moves, so the repaint caused by SelectedDate
        // already uses the plain window and not the old picked set.
        Toolbar.TodayClicked += (_, _) => { SelectedDates = null; SelectedDate = new DateTimeOffset(DateTime.Today); };
        Toolbar.ViewSelected += (_, v) =>
        {
            // The user picked a mode explicitly, leaving any multi-date selection.
            if (v is SchedulerView.Week or SchedulerView.Month or SchedulerView.Planner) SelectedDates = null;
            CurrentView = v;
        };
        // Each toolbar setting is written straight into its dependency property, and the
        // property's change callback does the repaint.
        Toolbar.GroupModeChanged += (_, m) => GroupMode = m;
        Toolbar.HideIdleChanged += (_, h) => HideIdleResources = h;
        Toolbar.TimeIncrementChanged += (_, cfg) => TimeIncrement = cfg;
        Toolbar.ColumnMinWidthChanged += (_, w) => ColumnMinWidth = w;
        Toolbar.CornerRadiusChanged += (_, r) => AppointmentCornerRadius = r;
        Toolbar.ShowTilesChanged += (_, v) => ShowTiles = v;
        Toolbar.FirstDayOfWeekChanged += (_, d) => FirstDayOfWeek = d;
        // Two separate sets, so a changed start and end cause two repaints, the first with the new
        // start and the old end.
        Toolbar.WorkHoursChanged += (_, w) => { WorkDayStart = w.Start; WorkDayEnd = w.End; };
        Toolbar.DatesSelected += (_, dates) => ApplyPickedDates(dates);

        // Unlike the adornments below, custom buttons are pushed only on collection changes, so
        // items present before any change reach the toolbar only once the collection changes.
        _toolbarButtons.CollectionChanged += (_, _) => Toolbar.SetCustomButtons(_toolbarButtons);
        Toolbar.CustomButtonClicked += (_, b) => ToolbarButtonClicked?.Invoke(this, b);

        _toolbarAdornments.CollectionChanged += (_, _) => Toolbar.SetAdornmentButtons(_toolbarAdornments);
        Toolbar.AdornmentClicked += (_, b) => AdornmentToggleRequested?.Invoke(this, b);
        Toolbar.TileOptionToggled += (_, o) => TileOptionToggled?.Invoke(this, o);
        // The first render waits for Loaded, and recording the theme here keeps the
        // ActualThemeChanged handler from repainting a second time for the same theme.
        Loaded += (_, _) =>
        {
            _lastRenderedTheme = ActualTheme;
            RenderActiveView();
        };
        ActualThemeChanged += (_, _) =>
        {
            if (ActualTheme == _lastRenderedTheme) return;
            _lastRenderedTheme = ActualTheme;
            RenderActiveView();
        };

        // Needed so the control can take keyboard focus; otherwise OnKeyDown never receives the
        // Delete key.
        IsTabStop = true;
        KeyDown += OnKeyDown;

    }

    // ---- content slots consumed by (not produced by) the control ----

    public System.Collections.ObjectModel.ObservableCollection<SchedulerToolbarButton> ToolbarButtons => _toolbarButtons;

    public event EventHandler<SchedulerToolbarButton>? ToolbarButtonClicked;

    public System.Collections.ObjectModel.ObservableCollection<SchedulerToolbarButton> ToolbarAdornments => _toolbarAdornments;

    public event EventHandler<SchedulerToolbarButton>? AdornmentToggleRequested;

    public void SetTileOptions(IReadOnlyList<SchedulerTileOption> options) =>
        Toolbar?.SetTileOptions(options);

    public event EventHandler<SchedulerTileOption>? TileOptionToggled;

    // ---- app-logic interaction outputs (data first, visuals layered on top) ----
    /// <summary>Fires when the user asks to create an appointment in an empty slot.</summary>
    public event EventHandler<AppointmentCreateArgs>? AppointmentCreateRequested;

    /// <summary>Fires on every empty blank-click, before the create/handled decision — for "click empty slot to open X then fill" flows.</summary>
    public event EventHandler<EmptySlotSelectedArgs>? EmptySlotSelected;

    public event EventHandler<AppointmentMoveArgs>? AppointmentMoveRequested;
    public event EventHandler<AppointmentResizeArgs>? AppointmentResizeRequested;
    public event EventHandler<ExternalDropArgs>? ExternalAppointmentDropped;
    public event EventHandler<AppointmentEditRequestedArgs>? AppointmentEditRequested;
    /// <summary>Fires when the selected appointments change, in selection order.</summary>
    public event EventHandler<IReadOnlyList<AppointmentModel>>? SelectionChanged;
    public event EventHandler<AppointmentContextRequestedArgs>? AppointmentContextRequested;

    public event EventHandler<AppointmentsMoveArgs>? AppointmentsMoveRequested;
    public event EventHandler<AppointmentsResizeArgs>? AppointmentsResizeRequested;
    public event EventHandler<AppointmentsDeleteArgs>? AppointmentsDeleteRequested;

    /// <summary>
    /// Stores the offsets only; they are applied when the next TimeGridView is built, not to the
    /// current one.
    /// </summary>
    private void OnViewScrollOffsetChanged(object? sender, (double Vertical, double Horizontal) o)
    {
        _scrollV = o.Vertical;
        _scrollH = o.Horizontal;
    }

    private void ForwardCreate(object? sender, AppointmentCreateArgs a) => AppointmentCreateRequested?.Invoke(this, a);

    /// <summary>
    /// Window in milliseconds, compared against Environment.TickCount64 differences; it serves both
    /// appointment clicks and empty-slot clicks.
    /// </summary>
    private const int DoubleClickMs = 400;
    private long _lastClickTick;
    private AppointmentModel? _lastClickAppt;

    /// <summary>
    /// Length of the appointment proposed by a double-click on an empty slot; a slot starting at
    /// 09:00 yields an end of 10:00.
    /// </summary>
    private const double DefaultCreateMinutes = 60;
    private long _lastEmptyClickTick;
    private DateTime _lastEmptyClickStart;
    private object? _lastEmptyClickResourceId;

    /// <summary>
    /// EmptySlotSelected is raised for every click, including both halves of a double-click, before
    /// the create decision is taken.
    /// </summary>
    private void OnViewEmptySlotClicked(object? sender, EmptySlotSelectedArgs e)
    {
        EmptySlotSelected?.Invoke(this, e);

        // Single click = select the slot. Double-click = create immediately with the default duration,
        // skipping the rubber-band drag (which is still there for a custom duration).
        var now = Environment.TickCount64;
        // A double-click needs all three: at most 400 ms since the previous empty click, the same
        // slot start and the same resource id (Equals also treats two nulls as equal).
        var isDoubleClick = (now - _lastEmptyClickTick) <= DoubleClickMs
                            && _lastEmptyClickStart == e.Start
                            && Equals(_lastEmptyClickResourceId, e.ResourceId);
        _lastEmptyClickTick = now;
        _lastEmptyClickStart = e.Start;
        _lastEmptyClickResourceId = e.ResourceId;
        if (!isDoubleClick) return;

        // Zeroing the tick moves the previous click far into the past, so a third quick click
        // starts a new pair instead of creating a second appointment.
        _lastEmptyClickTick = 0;
        AppointmentCreateRequested?.Invoke(this, new AppointmentCreateArgs
        {
            Start = e.Start,
            End = e.Start.AddMinutes(DefaultCreateMinutes),
            ResourceId = e.ResourceId,
            Position = e.Position,
        });
    }
    /// <summary>
    /// Handles selection and double-click-to-edit for clicks on appointments in the time grid; the
    /// planner and other views do not feed it.
    /// </summary>
    private void OnViewAppointmentClicked(object? sender, AppointmentClickArgs e)
    {
        var appt = e.Appointment;
        // Locked appointments neither change the selection nor count toward a double-click, and
        // the pending click is forgotten.
        if (appt.IsLocked) { _lastClickAppt = null; return; }

        if (e.WithCtrl)
        {
            // Toggle this one in/out of the selection.
            var existing = _selection.FirstOrDefault(x => TimeGridView.SameAppointment(x, appt));
            // Matching uses TimeGridView.SameAppointment rather than reference equality, so a
            // different instance of the same appointment is toggled off and not added twice.
            if (existing is not null) _selection.Remove(existing);
            else _selection.Add(appt);
            CommitSelection();
            GrabKeyboardFocus();
            _lastClickAppt = null; // a Ctrl toggle can't complete a double-click
            return;
        }

        // A plain click always replaces the whole selection with this one appointment, even when
        // it was already part of a larger selection.
        _selection.Clear();
        _selection.Add(appt);
        CommitSelection();
        GrabKeyboardFocus();

        // A second plain click on the same single-selected appointment = double-click = edit.
        // No native double-tap gesture exists in Uno/WASM, so it's timed from the single press.
        var now = Environment.TickCount64;
        // Only two plain clicks on the same appointment within 400 ms count; for example, clicks
        // 250 ms apart on one appointment open the editor, while clicks on two different
        // appointments just move the selection.
        var isDoubleClick = _lastClickAppt is not null
                            && TimeGridView.SameAppointment(_lastClickAppt, appt)
                            && (now - _lastClickTick) <= DoubleClickMs;
        _lastClickTick = now;
        _lastClickAppt = appt;
        if (!isDoubleClick) return;

        _lastClickAppt = null; // reset so a third quick click doesn't immediately re-trigger
        var edit = new AppointmentEditRequestedArgs { Appointment = appt };
        AppointmentEditRequested?.Invoke(this, edit);
        // Host didn't intercept → fall back to the default editor.
        if (!edit.Handled) ShowDefaultEditor(appt);
    }
    /// <summary>
    /// A right-click on an unlocked appointment selects it alone first, so the host's menu acts on
    /// a selection that matches the clicked item.
    /// </summary>
    private void OnViewAppointmentContextRequested(object? sender, AppointmentContextRequestedArgs e)
    {
        if (!e.Appointment.IsLocked)
        {
            _selection.Clear();
            _selection.Add(e.Appointment);
            CommitSelection();
            GrabKeyboardFocus();
        }
        // Raised for locked appointments too; for those the existing selection is left as it was.
        AppointmentContextRequested?.Invoke(this, e);
    }
    /// <summary>
    /// Focus is needed so the Delete key handled in OnKeyDown reaches this control after a click.
    /// </summary>
    private void GrabKeyboardFocus() => Focus(FocusState.Pointer);

    /// <summary>
    /// Single path that publishes _selection: properties first, then the time grid's highlight,
    /// then SelectionChanged.
    /// </summary>
    private void CommitSelection()
    {
        _selectionSyncing = true;
        // ToArray hands out a snapshot, so later edits to _selection never change an array the
        // host already holds.
        SelectedAppointments = _selection.ToArray();
        // SelectedAppointment is non-null only when exactly one item is selected; with none or
        // several it becomes null.
        SelectedAppointment = _selection.Count == 1 ? _selection[0] : null;
        _selectionSyncing = false;

        // Only time grids show a selection highlight; month, agenda and planner views are left
        // untouched here.
        if (ViewHost?.Child is TimeGridView tg) tg.ApplySelection(_selection);
        SelectionChanged?.Invoke(this, SelectedAppointments ?? Array.Empty<AppointmentModel>());
    }

    private void ShowDefaultEditor(AppointmentModel appt)
    {
    }
    private void ForwardMove(object? sender, AppointmentMoveArgs a) => AppointmentMoveRequested?.Invoke(this, a);
    private void ForwardResize(object? sender, AppointmentResizeArgs a) => AppointmentResizeRequested?.Invoke(this, a);

    private void ForwardMoveMany(object? sender, AppointmentsMoveArgs a) => AppointmentsMoveRequested?.Invoke(this, a);
    private void ForwardResizeMany(object? sender, AppointmentsResizeArgs a) => AppointmentsResizeRequested?.Invoke(this, a);

    private void ForwardExternalDrop(object? sender, ExternalDropArgs a) => ExternalAppointmentDropped?.Invoke(this, a);

    // ---- keyboard ----

    private void OnKeyDown(object sender, KeyRoutedEventArgs e)
    {
        // Nothing happens in read-only mode or with an empty selection, and only Delete is marked
        // handled, so other keys keep routing.
        if (IsReadOnly || _selection.Count == 0) return;
        if (e.Key == Windows.System.VirtualKey.Delete)
        {
            DeleteSelected(IsShiftDown());
            e.Handled = true;
        }
    }

    /// <summary>
    /// Down is a bit flag within the key state, so it is masked instead of compared, which also
    /// counts a Shift held while locked.
    /// </summary>
    private static bool IsShiftDown() =>
        (InputKeyboardSource.GetKeyStateForCurrentThread(Windows.System.VirtualKey.Shift) & Windows.UI.Core.CoreVirtualKeyStates.Down) != 0;

    /// <summary>
    /// Public, so a host can delete from its own menus; withShift is passed through to the event
    /// unchanged for the host to interpret.
    /// </summary>
    public void DeleteSelected(bool withShift = false)
    {
        if (IsReadOnly || _selection.Count == 0) return;
        // Locked appointments are filtered out; if every selected item is locked, nothing is
        // raised and the selection stays.
        var deletable = _selection.Where(a => !a.IsLocked).ToArray();
        if (deletable.Length == 0) return;
        AppointmentsDeleteRequested?.Invoke(this, new AppointmentsDeleteArgs
        {
            Appointments = deletable,
            WithShift = withShift,
        });
        // The selection is cleared as soon as the request is raised, whatever the host does with
        // it.
        _selection.Clear();
        CommitSelection();
    }

    // ---- dependency properties ----

    public static readonly DependencyProperty AppointmentsProperty =
        DependencyProperty.Register(nameof(Appointments), typeof(IReadOnlyList<AppointmentModel>), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    /// <summary>
    /// Unlike the other properties, this callback does not repaint; it rebuilds _selection and
    /// pushes it to the grid through CommitSelection.
    /// </summary>
    public static readonly DependencyProperty SelectedAppointmentProperty =
        DependencyProperty.Register(nameof(SelectedAppointment), typeof(AppointmentModel), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSelectedAppointmentChanged));

    // One-way out: the internal selection is seeded from SelectedAppointment, but the exposed
    // value is read-only; raised via CommitSelection.
    public static readonly DependencyProperty SelectedAppointmentsProperty =
        DependencyProperty.Register(nameof(SelectedAppointments), typeof(IReadOnlyList<AppointmentModel>), typeof(SchedulerControl),
            new PropertyMetadata(null));

    public static readonly DependencyProperty AppointmentTemplateProperty =
        DependencyProperty.Register(nameof(AppointmentTemplate), typeof(DataTemplate), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    public static readonly DependencyProperty AppointmentChipTemplateProperty =
        DependencyProperty.Register(nameof(AppointmentChipTemplate), typeof(DataTemplate), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    public static readonly DependencyProperty AppointmentBarTemplateProperty =
        DependencyProperty.Register(nameof(AppointmentBarTemplate), typeof(DataTemplate), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    public static readonly DependencyProperty AppointmentTooltipTemplateProperty =
        DependencyProperty.Register(nameof(AppointmentTooltipTemplate), typeof(DataTemplate), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    public static readonly DependencyProperty SchedulerResourcesProperty =
        DependencyProperty.Register(nameof(SchedulerResources), typeof(IReadOnlyList<ResourceModel>), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    public static readonly DependencyProperty CurrentViewProperty =
        DependencyProperty.Register(nameof(CurrentView), typeof(SchedulerView), typeof(SchedulerControl),
            new PropertyMetadata(SchedulerView.Week, OnSchedulerInvalidated));

    /// <summary>
    /// A DateTimeOffset whose date part anchors every view; RenderActiveView uses only
    /// SelectedDate.Date.
    /// </summary>
    public static readonly DependencyProperty SelectedDateProperty =
        DependencyProperty.Register(nameof(SelectedDate), typeof(DateTimeOffset), typeof(SchedulerControl),
            new PropertyMetadata(default(DateTimeOffset), OnSchedulerInvalidated));

    public static readonly DependencyProperty IsReadOnlyProperty =
        DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(SchedulerControl),
            new PropertyMetadata(false, OnSchedulerInvalidated));

    public static readonly DependencyProperty TimeIncrementProperty =
        DependencyProperty.Register(nameof(TimeIncrement), typeof(TimeIncrementConfig), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    public static readonly DependencyProperty GroupModeProperty =
        DependencyProperty.Register(nameof(GroupMode), typeof(SchedulerGroupMode), typeof(SchedulerControl),
            new PropertyMetadata(SchedulerGroupMode.ByResource, OnSchedulerInvalidated));

    public static readonly DependencyProperty HideIdleResourcesProperty =
        DependencyProperty.Register(nameof(HideIdleResources), typeof(bool), typeof(SchedulerControl),
            new PropertyMetadata(false, OnSchedulerInvalidated));

    /// <summary>
    /// Values below 1 are treated as 1 by both RenderActiveView and Navigate.
    /// </summary>
    public static readonly DependencyProperty VisibleDaysProperty =
        DependencyProperty.Register(nameof(VisibleDays), typeof(int), typeof(SchedulerControl),
            new PropertyMetadata(1, OnSchedulerInvalidated));

    public static readonly DependencyProperty SelectedDatesProperty =
        DependencyProperty.Register(nameof(SelectedDates), typeof(IReadOnlyList<DateTime>), typeof(SchedulerControl),
            new PropertyMetadata(null, OnSchedulerInvalidated));

    /// <summary>
    /// Runs for host-side sets only (the _selectionSyncing guard skips writes from
    /// CommitSelection): the selection becomes just this appointment, or empty on null.
    /// </summary>
    private static void OnSelectedAppointmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not SchedulerControl control || control._selectionSyncing) return;
        control._selection.Clear();
        var appt = control.SelectedAppointment;
        if (appt is not null) control._selection.Add(appt);
        control.CommitSelection();
    }

    public IReadOnlyList<AppointmentModel> Appointments
    {
        get => (IReadOnlyList<AppointmentModel>)GetValue(AppointmentsProperty);
        set => SetValue(AppointmentsProperty, value);
    }

    /// <summary>Seeds the internal selection and follows updates from canvas interactions.</summary>
    public AppointmentModel? SelectedAppointment
    {
        get => (AppointmentModel?)GetValue(SelectedAppointmentProperty);
        set => SetValue(SelectedAppointmentProperty, value);
    }

    /// <summary>
    /// Setter is private, so only CommitSelection writes it; the value is always a fresh array or
    /// null before any selection has been committed.
    /// </summary>
    public IReadOnlyList<AppointmentModel>? SelectedAppointments
    {
        get => (IReadOnlyList<AppointmentModel>?)GetValue(SelectedAppointmentsProperty);
        private set => SetValue(SelectedAppointmentsProperty, value);
    }

    public DataTemplate? AppointmentTemplate
    {
        get => (DataTemplate?)GetValue(AppointmentTemplateProperty);
        set => SetValue(AppointmentTemplateProperty, value);
    }

    public DataTemplate? AppointmentChipTemplate
    {
        get => (DataTemplate?)GetValue(AppointmentChipTemplateProperty);
        set => SetValue(AppointmentChipTemplateProperty, value);
    }

    public DataTemplate? AppointmentBarTemplate
    {
        get => (DataTemplate?)GetValue(AppointmentBarTemplateProperty);
        set => SetValue(AppointmentBarTemplateProperty, value);
    }

    public DataTemplate? AppointmentTooltipTemplate
    {
        get => (DataTemplate?)GetValue(AppointmentTooltipTemplateProperty);
        set => SetValue(AppointmentTooltipTemplateProperty, value);
    }

    /// <summary>
    /// Imperative escape hatch for the event body, used when no <see cref="DataTemplate"/> fits —
    /// e.g. a view-model that constructs real elements (a rating star, an avatar, a colored box)
    /// instead of being data-bound. Setting it repaints the active view.
    /// </summary>
    public Func<Rendering.AppointmentContext, FrameworkElement>? AppointmentRenderer
    {
        // A plain field rather than a dependency property, so it cannot be bound or styled, and
        // the setter repaints by calling RenderActiveView directly.
        get => _appointmentRenderer;
        set { _appointmentRenderer = value; RenderActiveView(); }
    }
    private Func<Rendering.AppointmentContext, FrameworkElement>? _appointmentRenderer;

    /// <summary>Imperative counterpart of <see cref="AppointmentTooltipTemplate"/>; setting it repaints the active view.</summary>
    public Func<Rendering.AppointmentContext, FrameworkElement>? AppointmentTooltipRenderer
    {
        get => _appointmentTooltipRenderer;
        set { _appointmentTooltipRenderer = value; RenderActiveView(); }
    }
    private Func<Rendering.AppointmentContext, FrameworkElement>? _appointmentTooltipRenderer;

    public IReadOnlyList<ResourceModel>? SchedulerResources
    {
        get => (IReadOnlyList<ResourceModel>?)GetValue(SchedulerResourcesProperty);
        set => SetValue(SchedulerResourcesProperty, value);
    }

    public SchedulerView CurrentView
    {
        get => (SchedulerView)GetValue(CurrentViewProperty);
        set => SetValue(CurrentViewProperty, value);
    }

    public DateTimeOffset SelectedDate
    {
        get => (DateTimeOffset)GetValue(SelectedDateProperty);
        set => SetValue(SelectedDateProperty, value);
    }

    public bool IsReadOnly
    {
        get => (bool)GetValue(IsReadOnlyProperty);
        set => SetValue(IsReadOnlyProperty, value);
    }

    public TimeIncrementConfig? TimeIncrement
    {
        get => (TimeIncrementConfig?)GetValue(TimeIncrementProperty);
        set => SetValue(TimeIncrementProperty, value);
    }

    public SchedulerGroupMode GroupMode
    {
        get => (SchedulerGroupMode)GetValue(GroupModeProperty);
        set => SetValue(GroupModeProperty, value);
    }

    public bool HideIdleResources
    {
        get => (bool)GetValue(HideIdleResourcesProperty);
        set => SetValue(HideIdleResourcesProperty, value);
    }

    /// <summary>Days-per-screen for the Day and Agenda views; previous/next page by the same span.</summary>
    public int VisibleDays
    {
        get => (int)GetValue(VisibleDaysProperty);
        set => SetValue(VisibleDaysProperty, value);
    }

    /// <summary>A non-contiguous, user-picked set of dates shown in <see cref="SchedulerView.Day"/>/<see cref="SchedulerView.Agenda"/> instead of the <see cref="SelectedDate"/>-anchored span. Cleared by Today or by choosing the Week, Month or Planner view.</summary>
    public IReadOnlyList<DateTime>? SelectedDates
    {
        get => (IReadOnlyList<DateTime>?)GetValue(SelectedDatesProperty);
        set => SetValue(SelectedDatesProperty, value);
    }

    /// <summary>
    /// Checks the raw list, so a list holding only duplicate dates still counts as a multi-date
    /// selection.
    /// </summary>
    private bool HasMultiDateSelection => SelectedDates is { Count: > 0 };

    /// <summary>
    /// Recomputed on every read: times are dropped, duplicates removed and the dates sorted, so
    /// callers can rely on index 0 being the earliest date.
    /// </summary>
    private IReadOnlyList<DateTime> MultiDates => SelectedDates is { Count: > 0 } d
        ? d.Select(x => x.Date).Distinct().OrderBy(x => x).ToArray()
        : Array.Empty<DateTime>();

    public double ColumnMinWidth
    {
        get => (double)GetValue(ColumnMinWidthProperty);
        set => SetValue(ColumnMinWidthProperty, value);
    }

    public double AppointmentCornerRadius
    {
        get => (double)GetValue(AppointmentCornerRadiusProperty);
        set => SetValue(AppointmentCornerRadiusProperty, value);
    }

    public bool ShowTiles
    {
        get => (bool)GetValue(ShowTilesProperty);
        set => SetValue(ShowTilesProperty, value);
    }

    public DayOfWeek FirstDayOfWeek
    {
        get => (DayOfWeek)GetValue(FirstDayOfWeekProperty);
        set => SetValue(FirstDayOfWeekProperty, value);
    }

    /// <summary>
    /// Minimum column width in pixels, passed to the time grids and shown in the toolbar; default
    /// 80.
    /// </summary>
    public static readonly DependencyProperty ColumnMinWidthProperty =
        DependencyProperty.Register(nameof(ColumnMinWidth), typeof(double), typeof(SchedulerControl),
            new PropertyMetadata(80d, OnSchedulerInvalidated));

    public static readonly DependencyProperty AppointmentCornerRadiusProperty =
        DependencyProperty.Register(nameof(AppointmentCornerRadius), typeof(double), typeof(SchedulerControl),
            new PropertyMetadata(4d, OnSchedulerInvalidated));

    public static readonly DependencyProperty ShowTilesProperty =
        DependencyProperty.Register(nameof(ShowTiles), typeof(bool), typeof(SchedulerControl),
            new PropertyMetadata(true, OnSchedulerInvalidated));

    public static readonly DependencyProperty FirstDayOfWeekProperty =
        DependencyProperty.Register(nameof(FirstDayOfWeek), typeof(DayOfWeek), typeof(SchedulerControl),
            new PropertyMetadata(DayOfWeek.Sunday, OnSchedulerInvalidated));

    /// <summary>The scheduler's working hours. Defaults: <c>08:00</c>–<c>17:00</c>.</summary>
    public TimeSpan WorkDayStart
    {
        get => (TimeSpan)GetValue(WorkDayStartProperty);
        set => SetValue(WorkDayStartProperty, value);
    }

    public TimeSpan WorkDayEnd
    {
        get => (TimeSpan)GetValue(WorkDayEndProperty);
        set => SetValue(WorkDayEndProperty, value);
    }

    public static readonly DependencyProperty WorkDayStartProperty =
        DependencyProperty.Register(nameof(WorkDayStart), typeof(TimeSpan), typeof(SchedulerControl),
            new PropertyMetadata(TimeSpan.FromHours(8), OnSchedulerInvalidated));

    public static readonly DependencyProperty WorkDayEndProperty =
        DependencyProperty.Register(nameof(WorkDayEnd), typeof(TimeSpan), typeof(SchedulerControl),
            new PropertyMetadata(TimeSpan.FromHours(17), OnSchedulerInvalidated));

    /// <summary>
    /// Views and toolbar always receive a non-null increment, falling back to
    /// TimeIncrementConfig.Default when none is set.
    /// </summary>
    internal TimeIncrementConfig EffectiveTimeIncrement => TimeIncrement ?? TimeIncrementConfig.Default;

    /// <summary>Any input change → repaint the active view.</summary>
    private static void OnSchedulerInvalidated(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Every registered property except SelectedAppointment and SelectedAppointments comes
        // through here, so each change rebuilds the whole view.
        if (d is SchedulerControl control) control.RenderActiveView();
    }

    /// <summary>
    /// Turns a toolbar date pick into either the contiguous window (SelectedDate plus VisibleDays)
    /// or an explicit SelectedDates list, and switches to Day unless the view is already Agenda.
    /// </summary>
    private void ApplyPickedDates(IReadOnlyList<DateTime> picked)
    {
        // Times are dropped, duplicates removed and the dates sorted; an empty pick changes
        // nothing, not even the view.
        var normalized = picked.Select(x => x.Date).Distinct().OrderBy(x => x).ToArray();
        if (normalized.Length == 0) return;

        // A continuous run with no other dates selected: collapse back to the existing window
        // rendering (SelectedDate + VisibleDays) rather than passing a redundant explicit list.
        var targetView = CurrentView == SchedulerView.Agenda ? SchedulerView.Agenda : SchedulerView.Day;
        // Contiguous when the span in days equals the count: the 5th, 6th and 7th give (7 − 5) + 1
        // = 3 = 3 dates, so the window becomes the 5th with VisibleDays 3; the 5th and 7th give 3
        // ≠ 2, so they stay an explicit list.
        if ((normalized[^1] - normalized[0]).Days + 1 == normalized.Length)
        {
            // SelectedDates is cleared first so the following repaints already use the window;
            // each of the three property sets triggers its own render.
            SelectedDates = null;
            SelectedDate = new DateTimeOffset(normalized[0]);
            VisibleDays = normalized.Length;
        }
        else
        {
            SelectedDates = normalized;
            SelectedDate = new DateTimeOffset(normalized[0]);
        }

        // Set last, after the dates, so the final render uses both; if the view does not change,
        // the date sets above have already repainted.
        CurrentView = targetView;
    }

    /// <summary>The dates Day view columns are built from: the user's non-contiguous picked set when one is active, otherwise the <see cref="SelectedDate"/>-anchored window.</summary>
    private IReadOnlyList<DateTime> EffectiveDayColumns(DateTime anchor, int visibleDays) =>
        HasMultiDateSelection ? MultiDates : DayDates(anchor, visibleDays);

    /// <summary>
    /// Pages the dates by one step per click, with direction −1 for previous and +1 for next.
    /// </summary>
    private void Navigate(int direction)
    {
        // Multi-date mode (Day/Agenda): step every picked date.
        if (HasMultiDateSelection && (CurrentView is SchedulerView.Day or SchedulerView.Agenda))
        {
            // Every picked date moves by a whole week, whatever VisibleDays is, so the gaps
            // between picked dates are kept; SelectedDate follows the earliest moved date.
            var stepped = MultiDates.Select(d => d.AddDays(7 * direction)).ToArray();
            SelectedDates = stepped;
            SelectedDate = new DateTimeOffset(stepped[0]);
            return;
        }

        // The paging span depends on the view: with VisibleDays 3, Day moves 3 days per click;
        // Month uses AddMonths, which clamps to the month's last day, so the 31st goes to the 30th
        // in a 30-day month.
        SelectedDate = CurrentView switch
        {
            // Day/Agenda windows page by their own span (1 by default).
            SchedulerView.Day or SchedulerView.Agenda =>
                SelectedDate.AddDays(direction * Math.Max(1, VisibleDays)),
            SchedulerView.Month => SelectedDate.AddMonths(direction),
            _ => SelectedDate.AddDays(7 * direction), // Week, Planner
        };
    }

    /// <summary>
    /// Rebuilds the whole UI from the current property values: syncs the toolbar, then creates a
    /// new child view and places it in ViewHost.
    /// </summary>
    private void RenderActiveView()
    {
        // Skips rendering while the named parts are missing; property callbacks can run before the
        // template has produced them.
        if (Toolbar is null || ViewHost is null) return;
        var palette = SchedulerPalette.For(ActualTheme);
        Background = palette.SurfaceBackground;

        // Time of day and offset are dropped, so every view works from the local calendar date of
        // SelectedDate.
        var anchor = (DateTime)SelectedDate.Date;
        var appointments = Appointments ?? Array.Empty<AppointmentModel>();
        var resources = SchedulerResources ?? Array.Empty<ResourceModel>();
        var increment = EffectiveTimeIncrement;
        // Templates and imperative renderers are bundled together; the child views decide which of
        // them to use.
        var templates = new AppointmentTemplating
        {
            TimedTemplate = AppointmentTemplate,
            ChipTemplate = AppointmentChipTemplate,
            BarTemplate = AppointmentBarTemplate,
            TooltipTemplate = AppointmentTooltipTemplate,
            Renderer = AppointmentRenderer,
            TooltipRenderer = AppointmentTooltipRenderer,
            CornerRadius = AppointmentCornerRadius,
            ShowTiles = ShowTiles,
        };
        // Clamped once here so the label, the toolbar dates and the views all see at least one
        // day.
        var renderDays = Math.Max(1, VisibleDays);
        var multiDates = MultiDates; // captured once — the toolbar label and the child view must agree
        // Picked dates take effect only in Day and Agenda; with Week, Month or Planner active they
        // stay stored but do not affect the label or columns.
        var useMultiDateList = multiDates.Count > 0 && CurrentView is SchedulerView.Day or SchedulerView.Agenda;

        Toolbar.SetActiveView(CurrentView);
        // For example, three picked dates spanning the 3rd to the 9th of one month give a label
        // starting "3 days · ", followed by the range of the earliest to the latest date.
        Toolbar.SetPeriodLabel(useMultiDateList
            ? BuildMultiDateLabel(multiDates)
            : BuildPeriodLabel(CurrentView, anchor, renderDays, FirstDayOfWeek));
        Toolbar.SetGroupMode(GroupMode);
        Toolbar.SetHideIdle(HideIdleResources);
        Toolbar.SetTimeIncrement(increment);
        Toolbar.SetColumnMinWidth(ColumnMinWidth);
        Toolbar.SetCornerRadius(AppointmentCornerRadius);
        Toolbar.SetShowTiles(ShowTiles);
        Toolbar.SetFirstDayOfWeek(FirstDayOfWeek);
        Toolbar.SetWorkHours(WorkDayStart, WorkDayEnd);
        // Dates shown as current in the toolbar: the picked list, the Day/Agenda window, or
        // otherwise just the anchor date.
        Toolbar.SetCurrentDates(useMultiDateList ? multiDates
            : CurrentView is SchedulerView.Day or SchedulerView.Agenda ? DayDates(anchor, renderDays)
            : new[] { anchor });
        // Grouping and idle-resource options appear only for views that take resources and only
        // when at least one resource exists.
        var hasResources = CurrentView is SchedulerView.Day or SchedulerView.Week or SchedulerView.Planner;
        Toolbar.SetResourceOptionsVisible(hasResources && resources.Count > 0);

        // Each case creates a new view and replaces the previous one, so a view's state survives a
        // repaint only when carried over explicitly, like the scroll offsets.
        switch (CurrentView)
        {
            case SchedulerView.Day:
            {
                // Day and Week build the same TimeGridView with the same wiring; only the column
                // dates differ.
                var view = new TimeGridView();
                view.CreateRequested += ForwardCreate;
                view.EmptySlotClicked += OnViewEmptySlotClicked;
                view.MoveRequested += ForwardMove;
                view.ResizeRequested += ForwardResize;
                view.MoveManyRequested += ForwardMoveMany;
                view.ResizeManyRequested += ForwardResizeMany;
                view.ExternalDropRequested += ForwardExternalDrop;
                view.AppointmentClicked += OnViewAppointmentClicked;
                view.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
                view.ScrollOffsetChanged += OnViewScrollOffsetChanged;
                // Restores the scroll position of the previous grid; the view reads these pending
                // values when it sets itself up.
                view.PendingVerticalOffset = _scrollV;
                view.PendingHorizontalOffset = _scrollH;
                view.SetData(EffectiveDayColumns(anchor, renderDays), appointments, resources, GroupMode, HideIdleResources,
                    ColumnMinWidth, WorkDayStart, WorkDayEnd, increment, palette, IsReadOnly, templates, _selection);
                ViewHost.Child = view;
                break;
            }
            case SchedulerView.Week:
            {
                // Week always shows seven columns from StartOfWeek, ignoring VisibleDays and any
                // picked dates.
                var view = new TimeGridView();
                view.CreateRequested += ForwardCreate;
                view.EmptySlotClicked += OnViewEmptySlotClicked;
                view.MoveRequested += ForwardMove;
                view.ResizeRequested += ForwardResize;
                view.MoveManyRequested += ForwardMoveMany;
                view.ResizeManyRequested += ForwardResizeMany;
                view.ExternalDropRequested += ForwardExternalDrop;
                view.AppointmentClicked += OnViewAppointmentClicked;
                view.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
                view.ScrollOffsetChanged += OnViewScrollOffsetChanged;
                view.PendingVerticalOffset = _scrollV;
                view.PendingHorizontalOffset = _scrollH;
                // _selection is passed by reference so the new grid starts with the current
                // highlight.
                view.SetData(WeekDates(anchor, FirstDayOfWeek), appointments, resources, GroupMode, HideIdleResources,
                    ColumnMinWidth, WorkDayStart, WorkDayEnd, increment, palette, IsReadOnly, templates, _selection);
                ViewHost.Child = view;
                break;
            }
            case SchedulerView.Month:
            {
                // The month view receives no interaction handlers, so clicks there raise none of
                // the request events.
                var view = new MonthView();
                view.SetData(anchor, appointments, palette, templates);
                ViewHost.Child = view;
                break;
            }
            case SchedulerView.Agenda:
            {
                // The agenda shows either the picked dates or a window of renderDays days starting
                // at the anchor.
                var view = new AgendaView();
                if (multiDates.Count > 0)
                    view.SetData(multiDates, appointments, resources, palette, templates);
                else
                    view.SetData(anchor, appointments, resources, renderDays, palette, templates);
                ViewHost.Child = view;
                break;
            }
            case SchedulerView.Planner:
            {
                // Planner forwards single create, move, resize and external drop plus context
                // requests; it is not wired for clicks, empty-slot selection or multi-item moves.
                var view = new PlannerView();
                view.CreateRequested += ForwardCreate;
                view.MoveRequested += ForwardMove;
                view.ResizeRequested += ForwardResize;
                view.ExternalDropRequested += ForwardExternalDrop;
                view.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
                view.SetData(anchor, appointments, resources, increment, palette, GroupMode, FirstDayOfWeek, IsReadOnly, templates);
                ViewHost.Child = view;
                break;
            }
        }
    }

    /// <summary>
    /// Consecutive calendar dates from the anchor: anchor the 5th with count 3 gives the 5th, 6th
    /// and 7th; a count of 0 or less still yields one date.
    /// </summary>
    private static IReadOnlyList<DateTime> DayDates(DateTime anchor, int count)
    {
        count = Math.Max(1, count);
        var list = new DateTime[count];
        for (var i = 0; i < count; i++) list[i] = anchor.Date.AddDays(i);
        return list;
    }

    /// <summary>Week starts obey <see cref="FirstDayOfWeek"/>.</summary>
    private static IReadOnlyList<DateTime> WeekDates(DateTime anchor, DayOfWeek firstDay)
    {
        // Seven consecutive dates from the week start, so the week always contains the anchor.
        var start = StartOfWeek(anchor, firstDay);
        var dates = new DateTime[7];
        for (var i = 0; i < 7; i++) dates[i] = start.AddDays(i);
        return dates;
    }

    /// <summary>The first day of the week containing <paramref name="date"/>, for the configured week start.</summary>
    private static DateTime StartOfWeek(DateTime date, DayOfWeek firstDay)
    {
        // Days back to the configured week start, kept in 0..6 by adding 7 before the modulo: a
        // Wednesday (3) with Monday (1) as start gives (3 − 1 + 7) % 7 = 2, and with Saturday (6)
        // gives (3 − 6 + 7) % 7 = 4.
        var offset = ((int)date.DayOfWeek - (int)firstDay + 7) % 7;
        return date.Date.AddDays(-offset);
    }

    /// <summary>
    /// Label of the visible period, formatted with the current culture.
    /// </summary>
    private static string BuildPeriodLabel(SchedulerView view, DateTime anchor, int visibleDays, DayOfWeek firstDay)
    {
        // The culture applies to the explicit ToString calls; the ranges built by DateRange use
        // string interpolation, which also formats with the current culture.
        var culture = System.Globalization.CultureInfo.CurrentCulture;
        switch (view)
        {
            // A single day shows the weekday and full date; a window of several days shows a range
            // ending at anchor + visibleDays − 1.
            case SchedulerView.Day: return visibleDays > 1
                ? DateRange(anchor, anchor.AddDays(visibleDays - 1))
                : anchor.ToString("ddd, MMM dd yyyy", culture);
            case SchedulerView.Month: return anchor.ToString("MMMM yyyy", culture);
            case SchedulerView.Agenda:
                return visibleDays > 1
                    ? DateRange(anchor, anchor.AddDays(visibleDays - 1))
                    : anchor.ToString("ddd, MMM dd yyyy", culture);
            // Week and Planner both fall through here and label the full seven-day week that
            // contains the anchor.
            default:
                var start = StartOfWeek(anchor, firstDay);
                return DateRange(start, start.AddDays(6));
        }
    }

    /// <summary>
    /// Across months both month names appear ("Jul 30 – Aug 5," then the end's year); within one
    /// month the end is only its day number ("Mar 3 – 9," then the year).
    /// </summary>
    private static string DateRange(DateTime start, DateTime end)
    {
        // The year is stated once, at the end — "Aug 10 – Aug 16, 2026", not "Aug 10, 2026 – Aug 16, 2026".
        if (start.Month != end.Month) return $"{start:MMM d} – {end:MMM d}, {end:yyyy}";
        // Only the end's year is printed, so a range crossing a year boundary shows just the later
        // year.
        return $"{start:MMM d} – {end.Day}, {end:yyyy}";
    }

    /// <summary>
    /// The count is the number of picked dates, while the range runs from the earliest to the
    /// latest date, so gaps are not visible in the range; callers pass a non-empty, sorted list.
    /// </summary>
    private static string BuildMultiDateLabel(IReadOnlyList<DateTime> dates) =>
        $"{dates.Count} days · {DateRange(dates[0], dates[^1])}";

}
