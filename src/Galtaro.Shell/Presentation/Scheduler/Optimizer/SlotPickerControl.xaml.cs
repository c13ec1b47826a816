using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Docking;
using Galtaro.Components.Docking.Controls;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Controls;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Scheduler;
using Galtaro.Shell.Services.Scheduler.Optimizer;
using DtoAppointment = Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto;
using DtoCalendar = Galtaro.Data.Dto.Scheduler.CalendarDto;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// The whole Optimizer Slot Picker: form, scheduler and map in one window. The scheduler and list
/// only re-query when a search runs.
/// </summary>
public sealed partial class SlotPickerControl : UserControl
{
    private readonly IGaltaroClient? _client;
    private readonly IOptimizerSlotService? _slots;
    private readonly ISlotPickerService? _picker;
    private readonly IAppointmentStore? _store;
    private readonly ILogger<SlotPickerControl>? _logger;
    private readonly OptimizerMapControl _map;

    private IReadOnlyList<ResourceDto> _calendarResources = Array.Empty<ResourceDto>();
    private readonly Dictionary<DateOnly, IReadOnlyList<DtoAppointment>> _dayAppointments = new();
    private readonly HashSet<DateOnly> _dayFetches = new();

    private SlotPickerRequest? _request;
    private bool _calendarsLoaded;
    private bool _suppressFilters;
    private bool _booking;
    private int _searchVersion;
    private bool _keepStatus;
    private ResultContext? _resultContext;

    /// <summary>Clearance between adjacent cards.</summary>
    private const double SeamClearance = 9;

    private DockSplitter? _rowSplitter;
    private DockSplitter? _columnSplitter;

    /// <summary>The layout currently applied; <see langword="null"/> until the first measure.</summary>
    private bool? _narrowLayout;

    private const double PlusSize = 20;
    private const double CornerInset = 1.5;

    /// <summary>The last search's result.</summary>
    public OptimizerSlotResponseDto? Result { get; private set; }

    /// <summary>The slot the user is considering.</summary>
    public OptimizerSlotDto? SelectedSlot { get; private set; }
    public event EventHandler<OptimizerSlotDto?>? SelectedSlotChanged;

    public SlotPickerControl()
    {
        InitializeComponent();

        var services = ServiceLocator.ServiceProvider;
        _client = services.GetService<IGaltaroClient>();
        _slots = services.GetService<IOptimizerSlotService>();
        _picker = services.GetService<ISlotPickerService>();
        _store = services.GetService<IAppointmentStore>();
        _logger = services.GetService<ILogger<SlotPickerControl>>();

        Scheduler.AppointmentRenderer = RenderGhost;
        Scheduler.CurrentView = SchedulerView.Day;
        Scheduler.VisibleDays = 1;
        Scheduler.GroupMode = SchedulerGroupMode.ByResource;
        Scheduler.SelectionChanged += Scheduler_SelectionChanged;
        Scheduler.AppointmentEditRequested += Scheduler_AppointmentEditRequested;

        // The map re-reads the window of whatever day the scheduler lands on.
        Scheduler.RegisterPropertyChangedCallback(SchedulerControl.SelectedDateProperty, (_, _) =>
            _ = EnsureDayAsync(DateOnly.FromDateTime(Scheduler.SelectedDate.Date)));

        _map = new OptimizerMapControl();
        _map.SlotSelected += (_, key) => SelectSlot(key);
        MapHost.Child = _map;

        AddSplitters();

        // Fill in the static defaults before Loaded ever fires.
        _suppressFilters = true;
        TimeOfDayBox.SelectedIndex = 0;
        DaysBox.SelectedIndex = 0;
        _suppressFilters = false;

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        SizeChanged += (_, e) => ApplyLayout(e.NewSize.Width);
    }

    // ── Lifetime ─────────────────────────────────────────────────────────

    /// <summary>
    /// Pick up the current request and listen for later ones.
    /// </summary>
    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Without the picker service there is no request to load, so the control stays empty and
        // never subscribes.
        if (_picker is null)
        {
            return;
        }

        // Removing before adding keeps exactly one subscription when the control is loaded again
        // without an unload in between.
        _picker.RequestChanged -= OnRequestChanged;
        _picker.RequestChanged += OnRequestChanged;

        // A remount with the same request is not reloaded.
        var current = _picker.Current;
        if (current is not null && !ReferenceEquals(current, _request))
        {
            _ = LoadAsync(current);
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_picker is not null)
        {
            _picker.RequestChanged -= OnRequestChanged;
        }
    }

    /// <summary>
    /// The request can change off the UI thread; the load touches controls, so it is marshalled
    /// onto this control's dispatcher.
    /// </summary>
    private void OnRequestChanged(object? sender, SlotPickerRequest request) =>
        DispatcherQueue.TryEnqueue(() => _ = LoadAsync(request));

    // ── Layout chrome ────────────────────────────────────────────────────

    /// <summary>
    /// The two resize seams: between the scheduler and the list (rows), and between that column
    /// and the map (columns).
    /// </summary>
    private void AddSplitters()
    {
        _rowSplitter = new DockSplitter(Orientation.Horizontal, ActualTheme, DockEdge.Left);
        AutomationProperties.SetAutomationId(_rowSplitter, "SlotPickerRowSplitter");
        AutomationProperties.SetName(_rowSplitter, "Resize the scheduler and the list");
        Grid.SetRow(_rowSplitter, 4);
        Grid.SetColumn(_rowSplitter, 0);
        WireStarSplit(
            _rowSplitter,
            () => SchedulerRow.ActualHeight,
            () => GridRow.ActualHeight,
            (first, second) => { SchedulerRow.Height = new GridLength(first, GridUnitType.Star); GridRow.Height = new GridLength(second, GridUnitType.Star); },
            min: 80);
        Root.Children.Add(_rowSplitter);

        _columnSplitter = new DockSplitter(Orientation.Vertical, ActualTheme, DockEdge.Left);
        AutomationProperties.SetAutomationId(_columnSplitter, "SlotPickerColumnSplitter");
        AutomationProperties.SetName(_columnSplitter, "Resize the map");
        Grid.SetRow(_columnSplitter, 3);
        Grid.SetRowSpan(_columnSplitter, 3);
        Grid.SetColumn(_columnSplitter, 1);
        WireStarSplit(
            _columnSplitter,
            () => MainColumn.ActualWidth,
            () => MapColumn.ActualWidth,
            (first, second) => { MainColumn.Width = new GridLength(first, GridUnitType.Star); MapColumn.Width = new GridLength(second, GridUnitType.Star); },
            min: 200);
        Root.Children.Add(_columnSplitter);
    }

    /// <summary>
    /// Drive two star panes from one seam. Both sizes are captured at drag start, so the drag
    /// works from where the geometry actually is; a drag does nothing when the two panes together
    /// leave no room for both minimums.
    /// </summary>
    private static void WireStarSplit(
        DockSplitter splitter,
        Func<double> first,
        Func<double> second,
        Action<double, double> apply,
        double min)
    {
        var startFirst = 0d;
        var startSecond = 0d;

        splitter.DragStarted += (_, _) =>
        {
            startFirst = first();
            startSecond = second();
        };

        splitter.Dragged += cumulative =>
        {
            // Worked example: panes of 300 and 500 with min 80 give total 800, so the first pane
            // clamps to 80..720 and the second gets the rest.
            var total = startFirst + startSecond;
            // At or below twice the minimum, no split could honour both minimums, so the drag is
            // ignored.
            if (total <= 2 * min)
            {
                return;
            }

            // The cumulative offset is applied to the start size, not the current one, so repeated
            // Dragged events don't compound.
            var newFirst = Math.Clamp(startFirst + cumulative, min, total - min);
            // Star values are set to pixel sizes; only their ratio matters, so the panes keep the
            // dragged proportion when the window resizes.
            apply(newFirst, total - newFirst);
        };
    }

    /// <summary>
    /// Side by side from 720 up; stacked below it, with the map hidden.
    /// </summary>
    private void ApplyLayout(double width)
    {
        // A zero width arrives before the first real measure and would wrongly pick the narrow
        // layout.
        if (width <= 0)
        {
            return;
        }

        var narrow = width < 720;
        // Layout work only runs when crossing the 720 boundary, so user splitter ratios survive
        // ordinary resizes.
        if (_narrowLayout == narrow)
        {
            return;
        }

        _narrowLayout = narrow;

        // Narrow puts the list above the scheduler; wide puts the scheduler on top with the list
        // below.
        Grid.SetRow(SlotGridHost, narrow ? 3 : 5);
        Grid.SetRow(SchedulerHost, narrow ? 5 : 3);

        // The edge facing another card needs its own clearance; the outer edges meet the window.
        var seam = narrow ? 0d : SeamClearance;
        (narrow ? (FrameworkElement)SlotGridHost : SchedulerHost).Margin = new Thickness(0, 0, seam, SeamClearance);
        (narrow ? (FrameworkElement)SchedulerHost : SlotGridHost).Margin = new Thickness(0, SeamClearance, seam, 0);
        MapHost.Margin = new Thickness(SeamClearance, 0, 0, 0);

        // Crossing the boundary resets any dragged ratios to the defaults for the new layout.
        SchedulerRow.Height = new GridLength(3, GridUnitType.Star);
        GridRow.Height = new GridLength(narrow ? 3 : 2, GridUnitType.Star);
        MainColumn.Width = new GridLength(3, GridUnitType.Star);
        // A zero-width map column, together with the collapsed map and splitter, gives the main
        // column the full width.
        MapColumn.Width = narrow ? new GridLength(0) : new GridLength(2, GridUnitType.Star);

        MapHost.Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;
        _columnSplitter!.Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;
    }

    // ── Loading ──────────────────────────────────────────────────────────

    private async Task LoadAsync(SlotPickerRequest request)
    {
        // Stored first so a later remount with this same request is recognised and not reloaded.
        _request = request;
        TitleText.Text = $"Book {request.EventType.Name} for {request.EntityName}";
        StatusBar.IsOpen = false;
        // Clearing bumps the search version, so any search still running for the old request is
        // discarded.
        ClearResults();

        if (_client is null)
        {
            // Without a client nothing can be fetched; the cleared window stays blank and no
            // search runs.
            return;
        }

        try
        {
            // Assigned before the first await, so none of it re-queries — the defaults hold.
            // Finally always releases it, also when the load fails.
            _suppressFilters = true;

            // Calendars are fetched once per control; later requests reuse the list and keep the
            // user's choice.
            if (!_calendarsLoaded)
            {
                var calendars = await _client.GaltaroTenant.Scheduler.ListCalendarsAsync() ?? new();
                CalendarBox.ItemsSource = calendars;

                // The stored calendar is preferred; if it is absent or unset, the first calendar
                // is used, or none when the list is empty.
                var preferred = _store?.CalendarId ?? 0;
                CalendarBox.SelectedItem = calendars.FirstOrDefault(c => c.Id == preferred)
                    ?? calendars.FirstOrDefault();
                _calendarsLoaded = true;
            }

            TimeOfDayBox.SelectedIndex = 0;
            DaysBox.SelectedIndex = 0;
            FromDatePicker.Date = null;

            await LoadTechsAsync();
        }
        catch (Exception ex)
        {
            _logger?.LogError(ex, "Slot picker: failed to load calendars.");
            ShowStatus(InfoBarSeverity.Error, "Couldn't load the calendars.", ex.Message);
        }
        finally
        {
            _suppressFilters = false;
        }

        // Runs even after a failed load; SearchAsync returns early when no calendar is selected.
        await SearchAsync();
    }

    /// <summary>
    /// The selected calendar's resources feed the tech picker.
    /// </summary>
    private async Task LoadTechsAsync()
    {
        // Reset first so a failed or missing detail fetch never leaves the previous calendar's
        // resources behind.
        _calendarResources = Array.Empty<ResourceDto>();

        if (_client is not null && CalendarBox.SelectedItem is DtoCalendar calendar)
        {
            var detail = await _client.GaltaroTenant.Scheduler.GetCalendarDetailAsync(calendar.Id);
            _calendarResources = detail?.Resources ?? Array.Empty<ResourceDto>();
        }

        // Id 0 stands for no technician filter; BuildRequest only sends ids above zero.
        var techs = new List<TechOption> { new(0, "Any tech") };
        techs.AddRange(_calendarResources
            .Select(r => new TechOption(r.Id, string.IsNullOrWhiteSpace(r.Name) ? r.FileAs : r.Name))
            .OrderBy(t => t.Name, StringComparer.OrdinalIgnoreCase));

        TechBox.ItemsSource = techs;
        TechBox.SelectedIndex = 0;
    }

    // ── Filters ──────────────────────────────────────────────────────────

    private async void Filter_Changed(object sender, SelectionChangedEventArgs e)
    {
        // Programmatic changes during loading and before any request exist must not start a
        // search.
        if (_suppressFilters || _request is null)
        {
            return;
        }

        if (ReferenceEquals(sender, CalendarBox))
        {
            // Technicians belong to one calendar; switching it resets that filter to "Any".
            _suppressFilters = true;
            try
            {
                await LoadTechsAsync();
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Slot picker: failed to load the calendar's technicians.");
                ShowStatus(InfoBarSeverity.Error, "Couldn't load the calendar's technicians.", ex.Message);
                return;
            }
            finally
            {
                _suppressFilters = false;
            }
        }

        await SearchAsync();
    }

    private async void FromDate_Changed(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        if (_suppressFilters || _request is null)
        {
            return;
        }

        await SearchAsync();
    }

    /// <summary>Continue the search from the day after the last one searched.</summary>
    private async void LookFurther_Click(object sender, RoutedEventArgs e)
    {
        // Look further needs a previous result to know where the last search stopped.
        if (Result is null || _request is null)
        {
            return;
        }

        // Setting the date would otherwise raise FromDate_Changed and start a second, duplicate
        // search.
        _suppressFilters = true;
        // Worked example: a result searched through the 14th restarts the search on the 15th.
        var next = Result.SearchedThrough.AddDays(1);
        FromDatePicker.Date = new DateTimeOffset(next.ToDateTime(TimeOnly.MinValue));
        _suppressFilters = false;

        await SearchAsync();
    }

    /// <summary>
    /// The request these filters ask for. Top 50 means "generous", not "all": a dense calendar at
    /// 30-minute granularity can exhaust any office day, so the footer offers Look further rather
    /// than the scheduler quietly ending on an empty day.
    /// </summary>
    private OptimizerSlotRequestDto? BuildRequest()
    {
        if (_request is null || CalendarBox.SelectedItem is not DtoCalendar calendar)
        {
            return null;
        }

        return new OptimizerSlotRequestDto
        {
            EntityId = _request.EntityId,
            EventTypeId = _request.EventType.Id,
            CalendarId = calendar.Id,
            StartDate = FromDatePicker.Date is { } from ? DateOnly.FromDateTime(from.Date) : null,
            Days = DaysBox.SelectedItem is string d && int.TryParse(d, out var days) ? days : null,
            TimeOfDay = TimeOfDayBox.SelectedIndex switch { 1 => TimeOfDayFilter.Morning, 2 => TimeOfDayFilter.Afternoon, _ => TimeOfDayFilter.Any },
            ResourceIds = TechBox.SelectedItem is TechOption tech && tech.Id > 0 ? [tech.Id] : null,
            MaxResults = 50,
        };
    }

    private async Task SearchAsync()
    {
        var request = BuildRequest();
        if (request is null || _slots is null || _client is null)
        {
            return;
        }

        // Each search takes a new version; only the latest may touch the UI, so out-of-order
        // responses are dropped.
        var version = ++_searchVersion;
        // The context is captured before the await so results are shown against the request and
        // calendar they were asked for.
        var context = new ResultContext(_request!, request.CalendarId);
        BusyRing.IsActive = true;
        SetInteractive(false);

        try
        {
            var result = await _slots.GetSlotsAsync(request);
            if (version != _searchVersion)
            {
                return;                                 // a newer search superseded this
            }

            Show(result, context);
        }
        catch (Exception ex)
        {
            // A failure of a superseded search is ignored so it cannot cover a newer result with
            // an error.
            if (version != _searchVersion)
            {
                return;
            }

            _logger?.LogError(ex, "Slot picker: search failed.");
            ShowStatus(InfoBarSeverity.Error, "Couldn't search for openings.", ex.Message);
        }
        finally
        {
            // Only the latest search releases the busy state; an older one finishing early must
            // not unlock the UI while a newer one runs.
            if (version == _searchVersion)
            {
                BusyRing.IsActive = false;
                SetInteractive(true);
            }
        }
    }

    /// <summary>
    /// Lock the results while a search is in flight.
    /// </summary>
    private void SetInteractive(bool on)
    {
        SlotList.IsEnabled = on;
        SchedulerHost.IsHitTestVisible = on;
        // Look further stays off until a result exists, since it continues from that result.
        LookFurtherButton.IsEnabled = on && Result is not null;
    }

    private void ClearResults()
    {
        _searchVersion++;       // orphans an in-flight search so it cannot repopulate the fresh window
        Result = null;
        _resultContext = null;
        _dayAppointments.Clear();
        _dayFetches.Clear();
        SlotList.ItemsSource = null;
        Scheduler.Appointments = Array.Empty<AppointmentModel>();
        Scheduler.SchedulerResources = Array.Empty<ResourceModel>();
        _map.SetResult(null, null);
        SetSelectedSlot(null);
        // The busy state is released here because the orphaned search will skip its own cleanup.
        BusyRing.IsActive = false;
        SetInteractive(true);
    }
}
