using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Input;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;

namespace Galtaro.Components.Scheduler.Controls;

/// <summary>Schedule control built on Galtaro Components primitives: a toolbar above the Day, Week,
/// Month, Agenda and Planner views.</summary>
public sealed partial class SchedulerControl : UserControl
{
  public static readonly DependencyProperty AppointmentsProperty = DependencyProperty.Register(
      nameof(Appointments), typeof(IReadOnlyList<AppointmentModel>), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  /// <summary>Selection mirror — supplying it (even null) selects that appointment; in all cases it
  /// echoes the current selection, so a two-way binding always matches the selection. Prefer this over
  /// <c>SelectedAppointments</c>, which the host can only read.</summary>
  public static readonly DependencyProperty SelectedAppointmentProperty = DependencyProperty.Register(
      nameof(SelectedAppointment), typeof(AppointmentModel), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSelectedAppointmentChanged));

  /// <summary>The single selection: assigning positions the selection; every selection commit writes it
  /// back (null unless exactly one appointment is selected). The plural <see cref="SelectedAppointments"/>
  /// is a read-only mirror, refreshed in the same commit.</summary>
  public AppointmentModel SelectedAppointment
  {
    get => (AppointmentModel)GetValue(SelectedAppointmentProperty);
    set => SetValue(SelectedAppointmentProperty, value);
  }

  private static void OnSelectedAppointmentChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
  {
    // Ignore the write-back that CommitSelection makes itself; without this guard the echo would
    // clear and rebuild the selection it just published, and a multi-selection would collapse to
    // the null it echoes.
    if (d is not SchedulerControl s || s._selectionSyncing)
      return;
    s._selection.Clear();
    if (s.SelectedAppointment is { } a)
      s._selection.Add(a);
    s.CommitSelection();
  }

  public static readonly DependencyProperty SelectedAppointmentsProperty = DependencyProperty.Register(
      nameof(SelectedAppointments), typeof(IReadOnlyList<AppointmentModel>), typeof(SchedulerControl),
      new PropertyMetadata(null));

  /// <summary>Read-only mirror of the current selection, refreshed with every selection commit.</summary>
  public IReadOnlyList<AppointmentModel> SelectedAppointments
  {
    get => (IReadOnlyList<AppointmentModel>)GetValue(SelectedAppointmentsProperty);
    private set => SetValue(SelectedAppointmentsProperty, value);
  }

  public static readonly DependencyProperty AppointmentTemplateProperty = DependencyProperty.Register(
      nameof(AppointmentTemplate), typeof(DataTemplate), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  /// <summary>Optional template for appointments rendered at quarter-hour height or below — e.g.
  /// show just the header. The control itself doesn't know its field names, so the host supplies the
  /// content and the renderer swaps it in. Falls back to <see cref="AppointmentTemplate"/> when null.</summary>
  public static readonly DependencyProperty AppointmentChipTemplateProperty = DependencyProperty.Register(
      nameof(AppointmentChipTemplate), typeof(DataTemplate), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  /// <summary>Template for appointments painted on the resource lane — a narrow vertical column at
  /// the left of each resource column, using its full height. Falls back to
  /// <see cref="AppointmentTemplate"/> when null.</summary>
  public static readonly DependencyProperty AppointmentBarTemplateProperty = DependencyProperty.Register(
      nameof(AppointmentBarTemplate), typeof(DataTemplate), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  /// <summary>Template for the tooltip shown on hover over an appointment. Null disables tooltips, so
  /// the host owns the content.</summary>
  public static readonly DependencyProperty AppointmentTooltipTemplateProperty = DependencyProperty.Register(
      nameof(AppointmentTooltipTemplate), typeof(DataTemplate), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  /// <summary>The host hands us each appointment pre-wrapped in its own view-model, with the underlying
  /// record as <c>ViewData</c>. Assigning a new list re-renders the active view.</summary>
  public IReadOnlyList<AppointmentModel> Appointments
  {
    get => (IReadOnlyList<AppointmentModel>)GetValue(AppointmentsProperty);
    set => SetValue(AppointmentsProperty, value);
  }

  /// <summary>Named resources (employees, workplaces, …) the views group appointments by.</summary>
  public static readonly DependencyProperty SchedulerResourcesProperty = DependencyProperty.Register(
      nameof(SchedulerResources), typeof(IReadOnlyList<ResourceModel>), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  public IReadOnlyList<ResourceModel> SchedulerResources
  {
    get => (IReadOnlyList<ResourceModel>)GetValue(SchedulerResourcesProperty);
    set => SetValue(SchedulerResourcesProperty, value);
  }

  /// <summary>Per-resource working hours — the grid is drawn per resource (null = one global day).</summary>
  public static readonly DependencyProperty ResourceWorkDaysProperty = DependencyProperty.Register(
      nameof(ResourceWorkDays), typeof(IReadOnlyList<ResourceWorkDay>), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  /// <summary>Per-resource work-day overrides — the grid is drawn per resource (null = global day).</summary>
  public IReadOnlyList<ResourceWorkDay> ResourceWorkDays
  {
    get => (IReadOnlyList<ResourceWorkDay>)GetValue(ResourceWorkDaysProperty);
    set => SetValue(ResourceWorkDaysProperty, value);
  }

  public static readonly DependencyProperty CurrentViewProperty = DependencyProperty.Register(
      nameof(CurrentView), typeof(SchedulerView), typeof(SchedulerControl),
      new PropertyMetadata(SchedulerView.Week, OnSchedulerInvalidated));

  public static readonly DependencyProperty SelectedDateProperty = DependencyProperty.Register(
      nameof(SelectedDate), typeof(DateTimeOffset), typeof(SchedulerControl),
      new PropertyMetadata(default(DateTimeOffset), OnSchedulerInvalidated));

  public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
      nameof(IsReadOnly), typeof(bool), typeof(SchedulerControl),
      new PropertyMetadata(false, OnSchedulerInvalidated));

  /// <summary>When true, a single click on an empty slot creates an appointment, and a double-click
  /// doesn't create a second one.</summary>
  public static readonly DependencyProperty SingleClickCreatesProperty = DependencyProperty.Register(
      nameof(SingleClickCreates), typeof(bool), typeof(SchedulerControl),
      new PropertyMetadata(false));

  /// <summary>Time-increment preference. Null falls back to <c>TimeIncrementConfig.Default</c>.</summary>
  public static readonly DependencyProperty TimeIncrementProperty = DependencyProperty.Register(
      nameof(TimeIncrement), typeof(TimeIncrementConfig), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  public static readonly DependencyProperty GroupModeProperty = DependencyProperty.Register(
      nameof(GroupMode), typeof(SchedulerGroupMode), typeof(SchedulerControl),
      new PropertyMetadata(SchedulerGroupMode.ByResource, OnSchedulerInvalidated));

  public static readonly DependencyProperty HideIdleResourcesProperty = DependencyProperty.Register(
      nameof(HideIdleResources), typeof(bool), typeof(SchedulerControl),
      new PropertyMetadata(false, OnSchedulerInvalidated));

  /// <summary>Scheduled-days count for the day range views. Multi-day from 2 upward; 1 is a single day.</summary>
  public static readonly DependencyProperty VisibleDaysProperty = DependencyProperty.Register(
      nameof(VisibleDays), typeof(int), typeof(SchedulerControl),
      new PropertyMetadata(1, OnSchedulerInvalidated));

  /// <summary>Picker-built multi-date selection — days that need not be consecutive (picked days
  /// crossing months). Null when the range is a contiguous run.</summary>
  public static readonly DependencyProperty SelectedDatesProperty = DependencyProperty.Register(
      nameof(SelectedDates), typeof(IReadOnlyList<DateTime>), typeof(SchedulerControl),
      new PropertyMetadata(null, OnSchedulerInvalidated));

  public static readonly DependencyProperty ColumnMinWidthProperty = DependencyProperty.Register(
      nameof(ColumnMinWidth), typeof(double), typeof(SchedulerControl),
      new PropertyMetadata(80.0, OnSchedulerInvalidated));

  public static readonly DependencyProperty AppointmentCornerRadiusProperty = DependencyProperty.Register(
      nameof(AppointmentCornerRadius), typeof(double), typeof(SchedulerControl),
      new PropertyMetadata(4.0, OnSchedulerInvalidated));

  public static readonly DependencyProperty ShowTilesProperty = DependencyProperty.Register(
      nameof(ShowTiles), typeof(bool), typeof(SchedulerControl),
      new PropertyMetadata(true, OnSchedulerInvalidated));

  public static readonly DependencyProperty FirstDayOfWeekProperty = DependencyProperty.Register(
      nameof(FirstDayOfWeek), typeof(DayOfWeek), typeof(SchedulerControl),
      new PropertyMetadata(DayOfWeek.Sunday, OnSchedulerInvalidated));

  public static readonly DependencyProperty WorkDayStartProperty = DependencyProperty.Register(
      nameof(WorkDayStart), typeof(TimeSpan), typeof(SchedulerControl),
      new PropertyMetadata(TimeSpan.FromHours(8), OnSchedulerInvalidated));

  public static readonly DependencyProperty WorkDayEndProperty = DependencyProperty.Register(
      nameof(WorkDayEnd), typeof(TimeSpan), typeof(SchedulerControl),
      new PropertyMetadata(TimeSpan.FromHours(17), OnSchedulerInvalidated));

  /// <summary>Resolved time-increment preference — the host-supplied value or the global default.
  /// Always non-null, so views and the toolbar read one instance.</summary>
  internal TimeIncrementConfig EffectiveTimeIncrement => TimeIncrement ?? TimeIncrementConfig.Default;

  /// <summary>
  /// Every property registered with this callback rebuilds the whole active view, so setting
  /// several properties in a row renders once per property.
  /// </summary>
  private static void OnSchedulerInvalidated(DependencyObject d, DependencyPropertyChangedEventArgs e)
  {
    if (d is SchedulerControl s)
      s.RenderActiveView();
  }

  /// <summary>Host pushes tool-specific actions to the right of the toolbar nav. Stable collection;
  /// clear + re-add to update.</summary>
  private readonly ObservableCollection<SchedulerToolbarButton> _toolbarButtons = new();
  public ObservableCollection<SchedulerToolbarButton> ToolbarButtons => _toolbarButtons;
  public event EventHandler<SchedulerToolbarButton> ToolbarButtonClicked;

  // --- Toolbar chrome: host-supplied Options actions + a right-side content slot ---
  private UIElement _toolbarTrailingContent;

  /// <summary>UI inserted at the toolbar's right end.</summary>
  public UIElement ToolbarTrailingContent
  {
    get => _toolbarTrailingContent;
    set
    {
      // Assigning the same element again is ignored, so the toolbar does not re-parent content it
      // already shows.
      if (ReferenceEquals(_toolbarTrailingContent, value))
        return;
      _toolbarTrailingContent = value;
      Toolbar.SetTrailingContent(value);
    }
  }

  private readonly ObservableCollection<SchedulerToolbarButton> _toolbarAdornments = new();

  /// <summary>Adornment actions shown in the toolbar's Insert menu; a click raises
  /// <see cref="AdornmentToggleRequested"/> and the host applies it.</summary>
  public ObservableCollection<SchedulerToolbarButton> ToolbarAdornments => _toolbarAdornments;

  // Coalesce bursts of collection changes (a host rebuild clears + re-adds) into one push.
  private bool _adornmentPushQueued;

  private void QueueAdornmentPush()
  {
    if (_adornmentPushQueued)
      return;
    _adornmentPushQueued = true;
    // With no dispatcher, or when enqueuing fails, the push runs at once, so the toolbar is never
    // left unsynced while the queued flag stays raised.
    if (DispatcherQueue?.TryEnqueue(PushAdornments) != true)
      PushAdornments();
  }

  private void PushAdornments()
  {
    // The flag is lowered before the snapshot is taken. A change made during or after the push
    // then queues a fresh push instead of being dropped.
    _adornmentPushQueued = false;
    // The toolbar gets a copied array, not the live collection, so later host edits reach it only
    // through another queued push.
    Toolbar.SetAdornmentButtons(_toolbarAdornments.ToArray());
  }

  public event EventHandler<SchedulerToolbarButton> AdornmentToggleRequested;

  /// <summary>Toggle groups for Options-menu preferences (the calendar tile display flyout).</summary>
  public void SetTileOptions(IReadOnlyList<SchedulerTileOption> options) => Toolbar?.SetTileOptions(options);

  /// <summary>A tile-display option was toggled — the host owns the storage and the view state
  /// (including keeping these radio groups in sync) and re-applies the tiles.</summary>
  public event EventHandler<SchedulerTileOption> TileOptionToggled;

  /// <summary>Host creates the record from these times (single/double-click on an empty slot).</summary>
  public event EventHandler<AppointmentCreateArgs> AppointmentCreateRequested;

  /// <summary>Gesture intent on an empty grid slot: raised on every click of an empty slot.
  /// Creation still goes through <see cref="AppointmentCreateRequested"/> — this is the seam for
  /// custom interpretation.</summary>
  public event EventHandler<EmptySlotSelectedArgs> EmptySlotSelected;

  // Double-click detection over empty-slot clicks (grids don't double-tap natively) and a second-click
  // create window (the single-click planning pattern).
  private const int DoubleClickMs = 400;
  private long _lastEmptyClickTick;
  private DateTime _lastEmptyClickStart;
  private object _lastEmptyClickResourceId;

  // Single-click create window:
  private long _lastCreateTick;
  private DateTime _lastCreateStart;
  private object _lastCreateResourceId;

  /// <summary>Default span for a single-click create (all-day slots keep their own day length).</summary>
  private const double DefaultCreateMinutes = 60;

  /// <summary>Grid finished a move/resize — host persists.</summary>
  public event EventHandler<AppointmentMoveArgs> AppointmentMoveRequested;

  public event EventHandler<AppointmentResizeArgs> AppointmentResizeRequested;

  /// <summary>An item dropped on the grid from the host's tray — the host builds the record and
  /// persists it.</summary>
  public event EventHandler<ExternalDropArgs> ExternalAppointmentDropped;

  /// <summary>Double-click on an appointment asks the host to edit it.</summary>
  public event EventHandler<AppointmentEditRequestedArgs> AppointmentEditRequested;

  private bool _selectionSyncing;
  private readonly List<AppointmentModel> _selection = new();

  // Double-click detection over individual appointments (grids don't double-tap natively):
  private long _lastClickTick;
  private AppointmentModel _lastClickAppt;

  // Edit de-dup: a double-click report can fire more than once for one physical gesture.
  private long _lastEditTick;
  private AppointmentModel _lastEditAppt;

  /// <summary>Raised on any appointment selection change (click, ctrl-click, clear, host assignment)
  /// with the current selection — the host drives things like the Copy/Paste toolbar from it.</summary>
  public event EventHandler<IReadOnlyList<AppointmentModel>> SelectionChanged;

  /// <summary>Host supplies the right-click menu content for an appointment (the view has already
  /// selected it); keeps the control free of drawer/clipboard operations.</summary>
  public event EventHandler<AppointmentContextRequestedArgs> AppointmentContextRequested;

  /// <summary>Right-click on a grid section header (a resource) — the host supplies the menu.</summary>
  public event EventHandler<ResourceHeaderContextRequestedArgs> ResourceHeaderContextRequested;

  /// <summary>Multi-select drag finished — host persists every change.</summary>
  public event EventHandler<AppointmentsMoveArgs> AppointmentsMoveRequested;

  public event EventHandler<AppointmentsResizeArgs> AppointmentsResizeRequested;

  /// <summary>Delete intent for the selection (keyboard Delete or <see cref="DeleteSelected"/>). The
  /// control never deletes data: the host persists the delete and removes the rows. WithShift carries
  /// the Shift key as an override.</summary>
  public event EventHandler<AppointmentsDeleteArgs> AppointmentsDeleteRequested;

  /// <summary>Ask the host to delete the unlocked selected appointments (with Shift = override), then
  /// clear the selection. No-op in read-only or when nothing deletable is selected.</summary>
  public void DeleteSelected(bool withShift = false)
  {
    // Read-only mode and an empty selection stop the request before any event is raised.
    if (IsReadOnly || _selection.Count == 0)
      return;
    // Locked appointments are left out of the request. If every selected item is locked, nothing
    // is raised and the selection is kept.
    var deletable = _selection.Where(a => !a.IsLocked).ToArray();
    if (deletable.Length == 0)
      return;
    AppointmentsDeleteRequested?.Invoke(this, new AppointmentsDeleteArgs { Appointments = deletable, WithShift = withShift });
    // The host persists then removes; clear our selection so a stale delete can't repeat.
    _selection.Clear();
    CommitSelection();
  }

  public SchedulerControl()
  {
    InitializeComponent();
    // Surface background (not the app theme's generic brush): the areas beyond the day columns show
    // through and must carry the same background as the day cells.
    Background = SchedulerPalette.For(ActualTheme).SurfaceBackground;
    // Setting this in the constructor already renders once, because Toolbar and ViewHost exist
    // after InitializeComponent.
    SelectedDate = new DateTimeOffset(DateTime.Today);
    // The default is stored explicitly, so the toolbar's increment menu starts with a concrete
    // value.
    TimeIncrement = TimeIncrementConfig.Default;

    // React to keys only while keyboard focus is in our subtree.
    IsTabStop = true;
    KeyDown += OnKeyDown;

    Toolbar.PreviousClicked += (_, _) => Navigate(-1);
    Toolbar.NextClicked += (_, _) => Navigate(1);
    // The multi-date selection is cleared first, so the render triggered by the date change
    // already shows a normal single-date layout.
    Toolbar.TodayClicked += (_, _) => { SelectedDates = null; SelectedDate = new DateTimeOffset(DateTime.Today); };
    Toolbar.ViewSelected += (_, view) =>
    {
      // Week, Month and Planner don't show a picked multi-date selection: drop it on switching there.
      if (view is SchedulerView.Week or SchedulerView.Month or SchedulerView.Planner)
        SelectedDates = null;
      CurrentView = view;
    };
    Toolbar.GroupModeChanged += (_, mode) => GroupMode = mode;
    Toolbar.HideIdleChanged += (_, hide) => HideIdleResources = hide;
    Toolbar.TimeIncrementChanged += (_, cfg) => TimeIncrement = cfg;
    Toolbar.ColumnMinWidthChanged += (_, w) => ColumnMinWidth = w;
    Toolbar.CornerRadiusChanged += (_, r) => AppointmentCornerRadius = r;
    Toolbar.ShowTilesChanged += (_, v) => ShowTiles = v;
    Toolbar.FirstDayOfWeekChanged += (_, d) => FirstDayOfWeek = d;
    Toolbar.WorkHoursChanged += (_, w) => { WorkDayStart = w.Item1; WorkDayEnd = w.Item2; };

    // Picker selection → the grid surface:
    Toolbar.DatesSelected += (_, dates) => ApplyPickedDates(dates);

    // The whole collection is re-sent on every change, so a clear followed by re-adds pushes once
    // per change.
    _toolbarButtons.CollectionChanged += (_, _) => Toolbar.SetCustomButtons(_toolbarButtons);
    Toolbar.CustomButtonClicked += (_, b) => ToolbarButtonClicked?.Invoke(this, b);

    // Adornments mirror the (re)seeded host collection into the Insert menu via a coalesced push.
    _toolbarAdornments.CollectionChanged += (_, _) => QueueAdornmentPush();
    Toolbar.AdornmentClicked += (_, b) => AdornmentToggleRequested?.Invoke(this, b);
    Toolbar.TileOptionToggled += (_, o) => TileOptionToggled?.Invoke(this, o);

    // Loaded can re-fire while the control is detached from / attached to the window. Only re-render when
    // that attach actually corresponds to a theme change — otherwise we'd rebuild the grid (scroll reset)
    // every time the control is merely re-attached.
    Loaded += (_, _) =>
    {
      // The first Loaded always renders. A later Loaded renders only if the theme changed while
      // detached, which keeps the grid's scroll position on a plain re-attach.
      if (_hasLoaded && ActualTheme == _lastRenderedTheme) return;
      _hasLoaded = true;
      // Recorded here and in ActualThemeChanged, so the two handlers never render twice for one
      // theme change.
      _lastRenderedTheme = ActualTheme;
      RenderActiveView();
    };

    // Re-theme when the computed theme actually changes.
    ActualThemeChanged += (_, _) =>
    {
      if (ActualTheme == _lastRenderedTheme) return;
      _lastRenderedTheme = ActualTheme;
      RenderActiveView();
    };
  }

  private ElementTheme _lastRenderedTheme;
  private bool _hasLoaded;

  /// <summary>Scroll the grid to a time (and resource lane). When the live grid can't reach it, the
  /// date moves there and the rebuilt view applies the target.</summary>
  public void ScrollToTime(DateTime time, object resourceId = null)
  {
    // The live grid is tried first, which keeps the current view and its scroll position whenever
    // the target is already reachable.
    if (ViewHost?.Child is TimeGridView grid && grid.TryScrollTo(time, resourceId))
      return;
    // The target is stored before the date properties change, because each change re-renders
    // synchronously through OnSchedulerInvalidated, and the view built there must find the target.
    _pendingScrollTarget = (time, resourceId);
    try
    {
      // The child is captured so we can tell afterwards whether the date changes already produced
      // a new view.
      var before = ViewHost?.Child;
      if (HasMultiDateSelection)
        SelectedDates = null;
      if (SelectedDate.Date != time.Date)
        SelectedDate = new DateTimeOffset(time.Date);
      // Nothing triggered a rebuild: rebuild here so the target is applied.
      if (ReferenceEquals(ViewHost?.Child, before))
        RenderActiveView();
    }
    finally
    {
      // The target is cleared in every case, so later rebuilds (typing, theme, navigation) restore
      // the saved scroll offsets instead of jumping back to this time.
      _pendingScrollTarget = null;
    }
  }

  private void OnViewScrollOffsetChanged(object sender, (double V, double H) o)
  {
    // These offsets outlive each view instance and are fed into the next grid as its pending
    // offsets.
    _scrollV = o.V;
    _scrollH = o.H;
  }

  // Current grid scroll position, captured from the live view on every scroll change — so a rebuild
  // restores where the user was, whatever the reason for the rebuild.
  private double? _scrollV;
  private double? _scrollH;

  // A programmatic ScrollToTime target: handed to the view built by the rebuild it triggers, and
  // cleared right after.
  private (DateTime Time, object ResourceId)? _pendingScrollTarget;

  private void ForwardCreate(object sender, AppointmentCreateArgs a) => AppointmentCreateRequested?.Invoke(this, a);

  /// <summary>Empty-slot click: always reported as <see cref="EmptySlotSelected"/>; creates on the first
  /// click when <see cref="SingleClickCreates"/> is set, otherwise on a double-click of the same slot.</summary>
  private void OnViewEmptySlotClicked(object sender, EmptySlotSelectedArgs e)
  {
    EmptySlotSelected?.Invoke(this, e);

    // A double-click needs the same start and the same resource within 400 ms. For example, clicks
    // at tick 1000 and tick 1350 on the 09:00 slot of one resource count as a double, while a
    // second click on 09:30 does not.
    var now = Environment.TickCount64;
    var isDouble = now - _lastEmptyClickTick <= DoubleClickMs
        && _lastEmptyClickStart == e.Start
        && Equals(_lastEmptyClickResourceId, e.ResourceId);
    // The click is recorded whether or not it formed a double, so each click can arm the next one.
    _lastEmptyClickTick = now;
    _lastEmptyClickStart = e.Start;
    _lastEmptyClickResourceId = e.ResourceId;
    if (!isDouble)
    {
      // The first click of a gesture may already create (single-click planning); the second click of a
      // double must not, so that's when create is suppressed.
      if (SingleClickCreates && !IsReadOnly)
        RaiseSlotCreate(e);
      return;
    }
    // Resetting the tick makes a third quick click start a new gesture.
    _lastEmptyClickTick = 0; // consume: a triple click can't fire a second create

    // With single-click creation, the first click of this double already created, so the second
    // click only reports the slot.
    if (SingleClickCreates)
      return;
    RaiseSlotCreate(e);
  }

  /// <summary>Platform double-click: create unless the first click already did.</summary>
  private void OnViewEmptySlotDoubleClicked(object sender, EmptySlotSelectedArgs e)
  {
    // The platform double-click disarms the empty-slot click tracker, so a following click cannot
    // pair up with the earlier one and create again.
    _lastEmptyClickTick = 0;
    if (SingleClickCreates)
      return;
    RaiseSlotCreate(e);
  }

  private void RaiseSlotCreate(EmptySlotSelectedArgs e)
  {
    if (IsReadOnly)
      return;
    // All-day slots are truncated to midnight, so two reports of one all-day click compare equal
    // in the de-dup below.
    var start = e.IsAllDay ? e.Start.Date : e.Start;
    var now = Environment.TickCount64;
    // A click and a platform double-click can both reach here for one gesture. The same start and
    // resource within 400 ms count as one create.
    if (now - _lastCreateTick <= DoubleClickMs && _lastCreateStart == start
        && Equals(_lastCreateResourceId, e.ResourceId))
      return; // the same gesture reported twice, resolved to one event
    _lastCreateTick = now;
    _lastCreateStart = start;
    _lastCreateResourceId = e.ResourceId;
    // Timed slots get 60 minutes (09:00 → 10:00). All-day slots span to the next midnight (Mar 3
    // 00:00 → Mar 4 00:00).
    AppointmentCreateRequested?.Invoke(this, new AppointmentCreateArgs
    {
      Start = start,
      End = e.IsAllDay ? start.AddDays(1) : start.AddMinutes(DefaultCreateMinutes),
      ResourceId = e.ResourceId,
      IsAllDay = e.IsAllDay,
      Position = e.Position,
    });
  }

  /// <summary>Click selects (clear + add); Ctrl toggles membership. A second click on the same
  /// appointment within <see cref="DoubleClickMs"/> asks the host to edit.</summary>
  private void OnViewAppointmentClicked(object sender, AppointmentClickArgs e)
  {
    var appt = e.Appointment;
    if (appt.IsLocked)
    {
      // Disarming here also stops a click on a locked item from pairing with a later click on an
      // unlocked one.
      _lastClickAppt = null; // locked: no selection/edit, and no double-click arming either
      return;
    }
    if (e.WithCtrl)
    {
      // Membership is matched with SameAppointment rather than by reference, so a re-wrapped model
      // from a new Appointments list still toggles off.
      var existing = _selection.FirstOrDefault(x => TimeGridView.SameAppointment(x, appt));
      if (existing != null)
        _selection.Remove(existing);
      else
        _selection.Add(appt);
      CommitSelection();
      GrabKeyboardFocus();
      // A Ctrl-click never arms double-click editing, so a Ctrl-click followed by a plain click
      // does not open the editor.
      _lastClickAppt = null;
      return;
    }

    // A plain click always replaces the whole selection, even when the appointment was already
    // part of a multi-selection.
    _selection.Clear();
    _selection.Add(appt);
    CommitSelection();
    GrabKeyboardFocus();

    var now = Environment.TickCount64;
    // A double needs the same appointment, compared with SameAppointment, clicked twice within 400
    // ms.
    var isDoubleClick = _lastClickAppt is not null
        && TimeGridView.SameAppointment(_lastClickAppt, appt)
        && now - _lastClickTick <= DoubleClickMs;
    _lastClickTick = now;
    _lastClickAppt = appt;
    if (!isDoubleClick)
      return;
    _lastClickAppt = null; // consume: a triple click can't count as a second double-click
    RaiseEdit(appt);
  }

  /// <summary>Platform double-click on an appointment: select it and ask the host to edit.</summary>
  private void OnViewAppointmentDoubleClicked(object sender, AppointmentModel appt)
  {
    if (appt.IsLocked)
      return;
    // The selection is re-committed only when it differs, which avoids a redundant
    // SelectionChanged when the first click already selected this item.
    if (_selection.Count != 1 || !TimeGridView.SameAppointment(_selection[0], appt))
    {
      _selection.Clear();
      _selection.Add(appt);
      CommitSelection();
      GrabKeyboardFocus();
    }
    // Disarms the click tracker so the click that follows the platform double-click cannot raise a
    // second edit.
    _lastClickAppt = null;
    RaiseEdit(appt);
  }

  private void RaiseEdit(AppointmentModel appt)
  {
    var now = Environment.TickCount64;
    // The click tracker and the platform double-click can both report one gesture. A second edit
    // for the same appointment within 400 ms is dropped.
    if (_lastEditAppt != null && TimeGridView.SameAppointment(_lastEditAppt, appt)
        && now - _lastEditTick <= DoubleClickMs)
      return; // already raised for this gesture
    _lastEditTick = now;
    _lastEditAppt = appt;
    AppointmentEditRequested?.Invoke(this, new AppointmentEditRequestedArgs { Appointment = appt });
  }

  /// <summary>Right-click: select what was clicked (unless locked), then ask the host for menu content.</summary>
  private void OnViewAppointmentContextRequested(object sender, AppointmentContextRequestedArgs e)
  {
    // A locked appointment still gets its context menu, but the selection is left unchanged.
    if (!e.Appointment.IsLocked)
    {
      _selection.Clear();
      _selection.Add(e.Appointment);
      CommitSelection();
      GrabKeyboardFocus();
    }
    // Raised after the commit, so the host building the menu already sees the new selection.
    AppointmentContextRequested?.Invoke(this, e);
  }

  private void OnViewResourceHeaderContextRequested(object sender, ResourceHeaderContextRequestedArgs e) =>
    ResourceHeaderContextRequested?.Invoke(this, e);

  /// <summary>Focus the control itself so key events reach <see cref="OnKeyDown"/> after a click in a
  /// child view.</summary>
  private void GrabKeyboardFocus() => Focus(FocusState.Pointer);

  private void CommitSelection()
  {
    // The flag must stay raised across both property writes. Each write can fire
    // OnSelectedAppointmentChanged, which has to see the flag and skip.
    _selectionSyncing = true;
    // The plural mirror is written before the single one, so a SelectedAppointment handler in the
    // host already reads the matching list.
    SelectedAppointments = _selection.ToArray();
    // The single mirror is null for zero or several selected appointments. It holds a value only
    // when exactly one is selected.
    SelectedAppointment = _selection.Count == 1 ? _selection[0] : null;
    _selectionSyncing = false;

    // Keep the view's drawing in step with the selection.
    if (ViewHost?.Child is ISelectionView sv)
      sv.ApplySelection(_selection);

    // The host always receives a list and never null, even before any selection has been
    // committed.
    SelectionChanged?.Invoke(this, SelectedAppointments ?? Array.Empty<AppointmentModel>());
  }

  private void ForwardMove(object sender, AppointmentMoveArgs a) => AppointmentMoveRequested?.Invoke(this, a);
  private void ForwardResize(object sender, AppointmentResizeArgs a) => AppointmentResizeRequested?.Invoke(this, a);
  private void ForwardMoveMany(object sender, AppointmentsMoveArgs a) => AppointmentsMoveRequested?.Invoke(this, a);
  private void ForwardResizeMany(object sender, AppointmentsResizeArgs a) => AppointmentsResizeRequested?.Invoke(this, a);
  private void ForwardExternalDrop(object sender, ExternalDropArgs a) => ExternalAppointmentDropped?.Invoke(this, a);

  /// <summary>Optional appointment template: the host supplies its own DataTemplate (bound to
  /// AppointmentModel.ViewData).</summary>
  public DataTemplate AppointmentTemplate
  {
    get => (DataTemplate)GetValue(AppointmentTemplateProperty);
    set => SetValue(AppointmentTemplateProperty, value);
  }

  public DataTemplate AppointmentChipTemplate
  {
    get => (DataTemplate)GetValue(AppointmentChipTemplateProperty);
    set => SetValue(AppointmentChipTemplateProperty, value);
  }

  public DataTemplate AppointmentBarTemplate
  {
    get => (DataTemplate)GetValue(AppointmentBarTemplateProperty);
    set => SetValue(AppointmentBarTemplateProperty, value);
  }

  public DataTemplate AppointmentTooltipTemplate
  {
    get => (DataTemplate)GetValue(AppointmentTooltipTemplateProperty);
    set => SetValue(AppointmentTooltipTemplateProperty, value);
  }

  /// <summary>
  /// Optional code-only render delegate. Builds the appointment box (content, fill, border) directly
  /// from the <see cref="AppointmentContext"/>, for content that varies per appointment and can't be
  /// expressed with a DataTemplate + bindings. Assigning it re-renders the active view.
  /// </summary>
  public Func<AppointmentContext, FrameworkElement> AppointmentRenderer
  {
    get => _appointmentRenderer;
    set { _appointmentRenderer = value; RenderActiveView(); }
  }

  /// <summary>Optional code-only tooltip renderer. Builds a tooltip element directly, for content that
  /// varies per appointment and can't be a DataTemplate + bindings.</summary>
  public Func<AppointmentContext, FrameworkElement> AppointmentTooltipRenderer
  {
    get => _appointmentTooltipRenderer;
    set { _appointmentTooltipRenderer = value; RenderActiveView(); }
  }

  private Func<AppointmentContext, FrameworkElement> _appointmentRenderer;
  private Func<AppointmentContext, FrameworkElement> _appointmentTooltipRenderer;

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

  public bool SingleClickCreates
  {
    get => (bool)GetValue(SingleClickCreatesProperty);
    set => SetValue(SingleClickCreatesProperty, value);
  }

  public TimeIncrementConfig TimeIncrement
  {
    get => (TimeIncrementConfig)GetValue(TimeIncrementProperty);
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

  public int VisibleDays
  {
    get => (int)GetValue(VisibleDaysProperty);
    set => SetValue(VisibleDaysProperty, value);
  }

  public IReadOnlyList<DateTime> SelectedDates
  {
    get => (IReadOnlyList<DateTime>)GetValue(SelectedDatesProperty);
    set => SetValue(SelectedDatesProperty, value);
  }

  /// <summary>A multi-date selection is active.</summary>
  private bool HasMultiDateSelection => SelectedDates is { Count: > 0 };

  /// <summary>
  /// Normalises picked dates to distinct midnights in ascending order. For example, [Mar 5 14:00,
  /// Mar 3, Mar 5] becomes [Mar 3, Mar 5].
  /// </summary>
  private IReadOnlyList<DateTime> MultiDates =>
      SelectedDates is { Count: > 0 } picked
          ? picked.Select(d => d.Date).Distinct().OrderBy(d => d).ToArray()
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

  /// <summary>Keyboard with focus inside our subtree: Delete (Shift = override) asks the host to delete
  /// the selection.</summary>
  private void OnKeyDown(object sender, KeyRoutedEventArgs e)
  {
    // Delete is handled only when there is something to act on. Otherwise the key stays unhandled
    // and keeps bubbling.
    if (!IsReadOnly && _selection.Count > 0 && e.Key == VirtualKey.Delete)
    {
      DeleteSelected(IsShiftDown());
      e.Handled = true;
    }
  }

  /// <summary>
  /// The key state is read at event time, so Shift held alongside Delete sets the override.
  /// </summary>
  private static bool IsShiftDown() =>
      (InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Shift) & Windows.UI.Core.CoreVirtualKeyStates.Down) ==
      Windows.UI.Core.CoreVirtualKeyStates.Down;

  /// <summary>Adopt a picker selection: a contiguous run becomes a single date with that many visible
  /// days; non-consecutive days become a multi-date selection. Switches to Day (Agenda stays Agenda).</summary>
  private void ApplyPickedDates(IReadOnlyList<DateTime> picked)
  {
    // The time of day is dropped and duplicates removed before testing for contiguity, so one day
    // picked twice does not break a run.
    var dates = picked.Select(d => d.Date).Distinct().OrderBy(d => d).ToArray();
    // An empty pick changes nothing.
    if (dates.Length == 0)
      return;
    // Agenda stays Agenda. Any other view switches to Day.
    var view = CurrentView == SchedulerView.Agenda ? SchedulerView.Agenda : SchedulerView.Day;
    // A run is contiguous when its span in days plus one equals its count. For example, Mar 3–5
    // gives (5−3)+1 = 3, which equals 3 dates, while Mar 3 and Mar 5 give 3, which is not 2.
    if ((dates[^1] - dates[0]).Days + 1 == dates.Length)
    {
      // Contiguous run: clear the multi-date selection and show the run from its first day.
      SelectedDates = null;
      SelectedDate = new DateTimeOffset(dates[0]);
      // VisibleDays is set only for a contiguous run. A multi-date selection takes its column
      // count from the dates themselves.
      VisibleDays = dates.Length;
    }
    else
    {
      // Non-consecutive picked days: a multi-date range the day views render column-per-date.
      SelectedDates = dates;
      // SelectedDate still follows the first picked day, so switching to another view anchors
      // there.
      SelectedDate = new DateTimeOffset(dates[0]);
    }
    CurrentView = view;
  }

  /// <summary>Day columns for the day-granular views: the multi-date selection (picker) wins; else the
  /// count set via VisibleDays / picker (1 single day).</summary>
  private IReadOnlyList<DateTime> EffectiveDayColumns(DateTime anchor, int visibleDays) =>
      HasMultiDateSelection ? MultiDates : DayDates(anchor, visibleDays);

  private void Navigate(int direction)
  {
    // A multi-date selection in a day view shifts the picked dates as a group (next/prev week) — honouring
    // its non-consecutive run instead of collapsing to the first date's range.
    if (HasMultiDateSelection && CurrentView is SchedulerView.Day or SchedulerView.Agenda)
    {
      // Each step moves every picked date by one week and keeps the gaps between them. For
      // example, [Mar 3, Mar 5] with Next becomes [Mar 10, Mar 12].
      var shifted = MultiDates.Select(d => d.AddDays(7 * direction)).ToArray();
      SelectedDates = shifted;
      // SelectedDates is written before SelectedDate. Both trigger a render, and the render reads
      // the new dates first.
      SelectedDate = new DateTimeOffset(shifted[0]);
      return;
    }

    // Day and Agenda step by their visible run, so with three visible days Next moves from Mar 3
    // to Mar 6. Month steps one calendar month, and Week and Planner step seven days.
    SelectedDate = CurrentView switch
    {
      SchedulerView.Day or SchedulerView.Agenda => SelectedDate.AddDays(direction * Math.Max(1, VisibleDays)),
      SchedulerView.Month => SelectedDate.AddMonths(direction),
      _ => SelectedDate.AddDays(7 * direction),
    };
  }

  private void RenderActiveView()
  {
    if (Toolbar == null || ViewHost == null)
      return;

    var palette = SchedulerPalette.For(ActualTheme);
    // Re-applied on every render, so the control's background follows a theme change.
    Background = palette.SurfaceBackground; // match the day cells under the partially-filled grid

    var anchor = SelectedDate.Date;
    // A null list is treated as empty, so views never receive null appointments or resources.
    var appointments = Appointments ?? Array.Empty<AppointmentModel>();
    var resources = SchedulerResources ?? Array.Empty<ResourceModel>();
    var incrementCfg = EffectiveTimeIncrement;
    var templating = new AppointmentTemplating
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
    // VisibleDays values of zero or below are treated as one day.
    var visibleDays = Math.Max(1, VisibleDays);
    var multiDates = MultiDates;
    // A picker multi-date selection renders as the picked days themselves (one column per day, not
    // consecutive) in the Day and Agenda views.
    var multiDateSurface = multiDates.Count > 0
        && CurrentView is SchedulerView.Day or SchedulerView.Agenda;

    Toolbar.SetActiveView(CurrentView);
    Toolbar.SetPeriodLabel(multiDateSurface ? BuildMultiDateLabel(multiDates) : BuildPeriodLabel(CurrentView, anchor, visibleDays, FirstDayOfWeek));
    Toolbar.SetGroupMode(GroupMode);
    Toolbar.SetHideIdle(HideIdleResources);
    Toolbar.SetTimeIncrement(incrementCfg);
    Toolbar.SetColumnMinWidth(ColumnMinWidth);
    Toolbar.SetCornerRadius(AppointmentCornerRadius);
    Toolbar.SetShowTiles(ShowTiles);
    Toolbar.SetFirstDayOfWeek(FirstDayOfWeek);
    Toolbar.SetWorkHours(WorkDayStart, WorkDayEnd);
    // The picker's day strip follows the layout: a multi-date surface shows its dates, Day/Agenda show
    // their visible run, the other views just the anchor date. Refreshed on every render.
    Toolbar.SetCurrentDates(multiDateSurface ? multiDates
        : CurrentView is SchedulerView.Day or SchedulerView.Agenda ? DayDates(anchor, visibleDays)
        : new[] { anchor });
    // Resource-grouping options (groupings, HideIdle) apply only to the Day, Week and Planner views.
    var showsResourceOptions = CurrentView is SchedulerView.Day or SchedulerView.Week or SchedulerView.Planner;
    // The resource options are hidden when there are no resources, even in Day, Week or Planner.
    Toolbar.SetResourceOptionsVisible(showsResourceOptions && resources.Count > 0);

    switch (CurrentView)
    {
      case SchedulerView.Day:
      {
        // A new view is built on every render. The saved scroll offsets and the pending target
        // below are what carry position across rebuilds.
        var grid = new TimeGridView();
        grid.CreateRequested += ForwardCreate;
        grid.EmptySlotClicked += OnViewEmptySlotClicked;
        grid.MoveRequested += ForwardMove;
        grid.ResizeRequested += ForwardResize;
        grid.MoveManyRequested += ForwardMoveMany;
        grid.ResizeManyRequested += ForwardResizeMany;
        grid.ExternalDropRequested += ForwardExternalDrop;
        grid.AppointmentClicked += OnViewAppointmentClicked;
        grid.AppointmentDoubleClicked += OnViewAppointmentDoubleClicked;
        grid.EmptySlotDoubleClicked += OnViewEmptySlotDoubleClicked;
        grid.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
        grid.ResourceHeaderContextRequested += OnViewResourceHeaderContextRequested;
        grid.ScrollOffsetChanged += OnViewScrollOffsetChanged;
        // The restored offsets come from the previous view's last scroll report. A pending
        // ScrollToTime target, when set, is passed along with them.
        grid.PendingVerticalOffset = _scrollV;
        grid.PendingHorizontalOffset = _scrollH;
        grid.PendingScrollTarget = _pendingScrollTarget;
        grid.SetData(EffectiveDayColumns(anchor, visibleDays), appointments, resources, GroupMode,
            HideIdleResources, ColumnMinWidth, WorkDayStart, WorkDayEnd, incrementCfg, palette, IsReadOnly, templating, _selection, ResourceWorkDays);
        ViewHost.Child = grid;
        break;
      }
      case SchedulerView.Week:
      {
        // A full-week grid with the same time axis and appointment layout.
        var grid = new TimeGridView();
        grid.CreateRequested += ForwardCreate;
        grid.EmptySlotClicked += OnViewEmptySlotClicked;
        grid.MoveRequested += ForwardMove;
        grid.ResizeRequested += ForwardResize;
        grid.MoveManyRequested += ForwardMoveMany;
        grid.ResizeManyRequested += ForwardResizeMany;
        grid.ExternalDropRequested += ForwardExternalDrop;
        grid.AppointmentClicked += OnViewAppointmentClicked;
        grid.AppointmentDoubleClicked += OnViewAppointmentDoubleClicked;
        grid.EmptySlotDoubleClicked += OnViewEmptySlotDoubleClicked;
        grid.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
        grid.ResourceHeaderContextRequested += OnViewResourceHeaderContextRequested;
        grid.ScrollOffsetChanged += OnViewScrollOffsetChanged;
        grid.PendingVerticalOffset = _scrollV;
        grid.PendingHorizontalOffset = _scrollH;
        grid.PendingScrollTarget = _pendingScrollTarget;
        grid.SetData(WeekDates(anchor, FirstDayOfWeek), appointments, resources, GroupMode,
            HideIdleResources, ColumnMinWidth, WorkDayStart, WorkDayEnd, incrementCfg, palette, IsReadOnly, templating, _selection, ResourceWorkDays);
        ViewHost.Child = grid;
        break;
      }
      case SchedulerView.Month:
        var month = new MonthView();
        month.AppointmentClicked += OnViewAppointmentClicked;
        month.AppointmentDoubleClicked += OnViewAppointmentDoubleClicked;
        month.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
        month.EmptySlotClicked += OnViewEmptySlotClicked;
        month.EmptySlotDoubleClicked += OnViewEmptySlotDoubleClicked;
        // The month grid is laid out from the anchor alone and does not use VisibleDays or picked
        // dates.
        month.SetData(anchor, appointments, palette, templating, IsReadOnly, _selection, resources, ResourceWorkDays);
        ViewHost.Child = month;
        break;
      case SchedulerView.Agenda:
        var agenda = new AgendaView();
        agenda.AppointmentClicked += OnViewAppointmentClicked;
        agenda.AppointmentDoubleClicked += OnViewAppointmentDoubleClicked;
        agenda.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
        // The agenda receives the current selection as soon as it is built.
        agenda.ApplySelection(_selection);
        // A picker multi-date selection parks the agenda on those days; otherwise the window is the
        // anchor's own run of visible days.
        if (multiDates.Count > 0)
          agenda.SetData(multiDates, appointments, resources, palette, templating);
        else
          agenda.SetData(anchor, appointments, resources, visibleDays, palette, templating);
        ViewHost.Child = agenda;
        break;
      case SchedulerView.Planner:
      {
        // The planner is wired only for single-target move and resize. It has no multi-select or
        // double-click handlers here.
        var planner = new PlannerView();
        planner.CreateRequested += ForwardCreate;
        planner.EmptySlotClicked += OnViewEmptySlotClicked;
        planner.MoveRequested += ForwardMove;
        planner.ResizeRequested += ForwardResize;
        planner.ExternalDropRequested += ForwardExternalDrop;
        planner.AppointmentClicked += OnViewAppointmentClicked;
        planner.AppointmentContextMenuRequested += OnViewAppointmentContextRequested;
        planner.SetData(anchor, appointments, resources, incrementCfg, palette, GroupMode, FirstDayOfWeek,
            IsReadOnly, templating, HideIdleResources, _selection);
        ViewHost.Child = planner;
        break;
      }
    }
  }

  /// <summary>Day: the explicit run shown starting at the focus date (VisibleDays, ≥1).</summary>
  private static IReadOnlyList<DateTime> DayDates(DateTime anchor, int count)
  {
    // Counts below one produce a single day.
    count = Math.Max(1, count);
    var result = new DateTime[count];
    for (var i = 0; i < count; i++)
      result[i] = anchor.Date.AddDays(i);
    return result;
  }

  /// <summary>Ascending seven days starting at the configured first day of week — the week grid's
  /// day columns.</summary>
  private static IReadOnlyList<DateTime> WeekDates(DateTime anchor, DayOfWeek firstDay)
  {
    var start = StartOfWeek(anchor, firstDay);
    var result = new DateTime[7];
    for (var i = 0; i < 7; i++)
      result[i] = start.AddDays(i);
    return result;
  }

  private static DateTime StartOfWeek(DateTime date, DayOfWeek firstDay)
  {
    // This is the number of days to step back to the first day of the week. For a Wednesday (3)
    // with Monday (1) first, (3−1+7)%7 = 2 days back. For a Sunday (0) with Monday first,
    // (0−1+7)%7 = 6 days back. Adding 7 keeps the value non-negative before the modulo.
    var diff = ((int)date.DayOfWeek - (int)firstDay + 7) % 7;
    // Truncated to midnight, so the week columns start at a day boundary.
    return date.Date.AddDays(-diff);
  }

  private static string BuildPeriodLabel(SchedulerView view, DateTime anchor, int visibleDays, DayOfWeek firstDay)
  {
    var culture = CultureInfo.CurrentCulture;
    switch (view)
    {
      case SchedulerView.Day:
        // For example, Mar 3 with three visible days is labelled "Mar 3 – 5, yyyy", and a single
        // day gets a full weekday-date label.
        return visibleDays > 1
            ? DateRange(anchor, anchor.AddDays(visibleDays - 1))
            : anchor.ToString("ddd, MMM dd yyyy", culture);
      case SchedulerView.Month:
        return anchor.ToString("MMMM yyyy", culture);
      case SchedulerView.Agenda:
        return visibleDays > 1
            ? DateRange(anchor, anchor.AddDays(visibleDays - 1))
            : anchor.ToString("ddd, MMM dd yyyy", culture);
      default:
      {
        var start = StartOfWeek(anchor, firstDay);
        // The week label matches the week grid: seven days from the configured first day.
        return DateRange(start, start.AddDays(6));
      }
    }
  }

  /// <summary>
  /// When the range crosses a month the month is repeated, e.g. "Mar 30 – Apr 2". Within a month
  /// only the end day is shown, e.g. "Mar 3 – 9". The year always comes from the end date. These
  /// labels format with the current thread culture.
  /// </summary>
  private static string DateRange(DateTime start, DateTime end) =>
      start.Month != end.Month
          ? $"{start:MMM d} – {end:MMM d}, {end:yyyy}"
          : $"{start:MMM d} – {end.Day}, {end:yyyy}";

  /// <summary>Label for an explicit multi-date range (picked dates, not a contiguous run): the count plus
  /// the first–last span.</summary>
  private static string BuildMultiDateLabel(IReadOnlyList<DateTime> dates) =>
      $"{dates.Count} days · {DateRange(dates[0], dates[^1])}";

  /// <summary>Self-test of the toolbar's date picker, run against the control's own toolbar.</summary>
  internal Task<List<string>> PickerSelfTestAsync(Action<string> log) => Toolbar.PickerSelfTestAsync(log);

  /// <summary>Self-test: the picker must open in a window of its own, not in the owner's visual tree.</summary>
  internal Task<List<string>> PickerOpensInOwnWindowSelfTestAsync(Action<string> log)
    => Toolbar.PickerOpensInOwnWindowSelfTestAsync(log);

  /// <summary>Self-test of the picker's Today/Save gestures.</summary>
  internal Task<List<string>> PickerGesturesSelfTestAsync(Action<string> log)
    => Toolbar.PickerGesturesSelfTestAsync(log);

  /// <summary>Self-test: open every toolbar menu/flyout on the toolbar a user operates, so a build that
  /// can't open one is caught by automation. Each entry reports one menu's result.</summary>
  internal Task<List<string>> ToolbarMenusSelfTestAsync(Action<string> log, string where) =>
      Toolbar.MenusOpenSelfTestAsync(log, where);
}
