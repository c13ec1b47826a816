/*
 * Renders a week-long booking planner with a pinned gutter of resource names on the left, a
 * two-row day and six-hour time header on top, and a scrollable chart body. In the body, each
 * resource's appointments are drawn as bars, and overlapping bars are placed in stacked sub-rows.
 * SetData stores every input and calls Render, which throws away all previously built elements and
 * rebuilds the grid from scratch, while ApplySelection only restyles the existing bar wrappers.
 * Appointments of resources with a time zone are drawn as zone-shifted copies mapped back to the
 * caller's models, so raised events carry the original model and times converted back from the
 * zone clock. Pointer work is delegated to a PlannerTimelineInteraction over the body, whose
 * callbacks are translated here into the public events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Interaction;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
using Galtaro.Components.Scheduler.Utilities;

namespace Galtaro.Components.Scheduler.Controls;

/// <summary>
/// Timeline-by-Resources layout with a fixed pinned resource gutter and a unified
/// horizontal time axis above the resource rows. Each resource renders its events
/// with collision lanes for overlapping ("stacked bar") appointments.
/// </summary>
internal sealed partial class PlannerView : UserControl, ISelectionView
{
    /// <summary>
    /// Shared by the pinned corner and the gutter grid, so the time header's left edge lines up
    /// with the body's left edge.
    /// </summary>
    private const double GutterWidth = 160;

    // A planner works on booking timescales: the whole week is laid out at a
    // fixed horizontal scale.
    private const double PixelsPerMinute = 0.6; // 36px per hour
    /// <summary>
    /// Height of one collision sub-row; a resource lane is RowCount of these tall.
    /// </summary>
    private const double RowHeight = 30;
    /// <summary>
    /// Must stay equal to 60 × PixelsPerMinute (60 × 0.6 = 36), because the header and hour
    /// backdrop are sized from HourWidth while bars and hit-testing use PixelsPerMinute.
    /// </summary>
    private const double HourWidth = 36;
    /// <summary>
    /// 24 × 36 = 864 px per day; seven days give 6048 px, the same as the totalWidth Render derives
    /// from minutes.
    /// </summary>
    private const double DayWidth = HourWidth * 24;

    /// <summary>
    /// These events are raised from the interaction callbacks in BuildBody; those carrying an
    /// appointment pass it through Original so subscribers get their own model.
    /// </summary>
    public event EventHandler<AppointmentCreateArgs>? CreateRequested;
    public event EventHandler<EmptySlotSelectedArgs>? EmptySlotClicked;
    public event EventHandler<AppointmentClickArgs>? AppointmentClicked;
    public event EventHandler<AppointmentMoveArgs>? MoveRequested;
    public event EventHandler<AppointmentResizeArgs>? ResizeRequested;
    public event EventHandler<ExternalDropArgs>? ExternalDropRequested;
    public event EventHandler<AppointmentContextRequestedArgs>? AppointmentContextMenuRequested;

    private SchedulerGroupMode _groupMode;
    private DayOfWeek _firstDayOfWeek;
    private bool _isReadOnly;
    private bool _hideIdleResources;
    private PlannerTimelineInteraction? _interaction;
    /// <summary>
    /// Created in BuildBody, then hidden and dropped at the start of every Render.
    /// </summary>
    private HoverCard? _hover;

    /// <summary>
    /// Any date inside the week to show; StartOfWeek turns it into the first day of the range.
    /// </summary>
    private DateTime _anchor = DateTime.Today;
    private IReadOnlyList<AppointmentModel> _appointments = Array.Empty<AppointmentModel>();
    private IReadOnlyList<ResourceModel> _resources = Array.Empty<ResourceModel>();
    private SchedulerPalette _palette = SchedulerPalette.For(ElementTheme.Default);
    private AppointmentTemplating _templating = AppointmentTemplating.None;
    private TimeIncrementConfig _increment = TimeIncrementConfig.Default;
    /// <summary>
    /// Selection is matched against the caller's models, not the zone-shifted copies that are
    /// drawn.
    /// </summary>
    private IReadOnlyCollection<AppointmentModel> _selected = Array.Empty<AppointmentModel>();

    /// <summary>Rendered zone-shifted copy → caller's original model.</summary>
    private readonly Dictionary<AppointmentModel, AppointmentModel> _originals = new(ReferenceEqualityComparer.Instance);
    /// <summary>
    /// Every bar wrapper built by the current render, kept so ApplySelection can restyle bars
    /// without rebuilding.
    /// </summary>
    private readonly List<SelectionFrame> _frames = new();

    public PlannerView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Stores all inputs and always triggers a full Render; a null selection becomes empty.
    /// </summary>
    internal void SetData(DateTime anchor, IReadOnlyList<AppointmentModel> appointments, IReadOnlyList<ResourceModel> resources,
        TimeIncrementConfig increment, SchedulerPalette palette, SchedulerGroupMode groupMode, DayOfWeek firstDayOfWeek,
        bool isReadOnly, AppointmentTemplating templating, bool hideIdleResources = false,
        IReadOnlyCollection<AppointmentModel>? selected = null)
    {
        _anchor = anchor;
        _appointments = appointments;
        _resources = resources;
        _palette = palette;
        _groupMode = groupMode;
        _firstDayOfWeek = firstDayOfWeek;
        _increment = increment;
        _isReadOnly = isReadOnly;
        _templating = templating;
        _hideIdleResources = hideIdleResources;
        _selected = selected ?? Array.Empty<AppointmentModel>();
        Render();
    }

    /// <summary>
    /// Cheap path that updates outlines on the frames from the last Render, without rebuilding any
    /// layout.
    /// </summary>
    public void ApplySelection(IReadOnlyCollection<AppointmentModel>? selected)
    {
        _selected = selected ?? Array.Empty<AppointmentModel>();
        SelectionFrame.Apply(_frames, _selected);
    }

    /// <summary>
    /// For resources without a time zone no copy is made, so the shown model is already the
    /// original and falls through unchanged.
    /// </summary>
    private AppointmentModel Original(AppointmentModel shown)
        => _originals.TryGetValue(shown, out var original) ? original : shown;

    private void Render()
    {
        Root.Children.Clear();
        Root.RowDefinitions.Clear();
        Root.ColumnDefinitions.Clear();
        // Cleared before BuildLane refills it, so the map only holds copies from this render.
        _originals.Clear();
        _frames.Clear(); // panels are rebuilt every render, so stale frames would leak
        _hover?.Hide();
        _hover = null;

        // Example: with Monday as first day and Wednesday as anchor, the range runs Monday 00:00
        // to the next Monday 00:00.
        var rangeStart = StartOfWeek(_anchor);
        var rangeEnd = rangeStart.AddDays(7);
        // 7 days = 10080 minutes × 0.6 = 6048 px.
        var totalWidth = (rangeEnd - rangeStart).TotalMinutes * PixelsPerMinute;

        // Optionally drop resources with nothing scheduled this week. Probing the
        // lanes stashes shifted originals, which are discarded since the lanes are
        // rebuilt below.
        var resources = _resources;
        if (_hideIdleResources && resources.Count > 0)
        {
            // The probe clips to the whole week, so a resource with any booking in the week is
            // kept, even in by-day mode.
            resources = [.. resources.Where(r => BuildLane(r, rangeStart, rangeEnd, rangeStart, rangeEnd).Layout.Count > 0)];
            _originals.Clear();
        }

        // The message tells apart an empty resource list from one where every resource was
        // filtered out as idle.
        if (resources.Count == 0)
        {
            Root.Children.Add(new TextBlock
            {
                Text = _resources.Count == 0 ? "No resources to plan" : "Nothing scheduled this week",
                Foreground = _palette.SecondaryForeground,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            });
            return;
        }

        // Chart lanes: one per resource (By-Resource mode) or one per day, each with a
        // day header row followed by one lane per resource (By-Date mode). BuildLane
        // keeps only the zone-shifted appointments that overlap the lane's span.
        var lanes = new List<Lane>();
        // By-day mode makes 7 × (1 + resources) lanes; with 3 resources that is 28 lanes.
        if (_groupMode == SchedulerGroupMode.ByDay)
        {
            for (var d = 0; d < 7; d++)
            {
                // A day-header lane has no resource and always one row; LaneHeight gives it 26 px.
                lanes.Add(new Lane(null, rangeStart.AddDays(d),
                    Array.Empty<EventLayout>(), RowCount: 1));
                foreach (var r in resources)
                    lanes.Add(BuildLane(r, rangeStart, rangeEnd, rangeStart.AddDays(d), rangeStart.AddDays(d + 1)));
            }
        }
        else
        {
            foreach (var r in resources)
                lanes.Add(BuildLane(r, rangeStart, rangeEnd, rangeStart, rangeEnd));
        }

        // Header lanes count 26 px and resource lanes RowCount × 30 px, so a lane with two
        // overlapping bars is 60 px.
        var totalHeight = lanes.Sum(LaneHeight);

        // Grid: row 0 = timeline header (unified, horizontally synced with body),
        //       row 1 = resource gutter + chart body.
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        Root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // Pinned corner.
        var corner = new Border { Width = GutterWidth, Background = _palette.HeaderBackground };
        Grid.SetRow(corner, 0);
        Grid.SetColumn(corner, 0);
        Root.Children.Add(corner);

        // Shared ScrollViewers: time header rides the body horizontally; the resource
        // gutter rides the body vertically.
        var headerScroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Enabled,
            Content = BuildTimeHeader(rangeStart, totalWidth)
        };
        Grid.SetRow(headerScroll, 0);
        Grid.SetColumn(headerScroll, 1);
        Root.Children.Add(headerScroll);

        var gutterScroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Hidden,
            VerticalScrollMode = ScrollMode.Enabled,
            Content = BuildGutter(lanes, totalHeight)
        };
        Grid.SetRow(gutterScroll, 1);
        Grid.SetColumn(gutterScroll, 0);
        Root.Children.Add(gutterScroll);

        var bodyScroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Visible,
            VerticalScrollBarVisibility = ScrollBarVisibility.Visible,
            HorizontalScrollMode = ScrollMode.Enabled,
            VerticalScrollMode = ScrollMode.Enabled,
            ZoomMode = ZoomMode.Disabled,
            Content = BuildBody(lanes, totalWidth, totalHeight)
        };
        Grid.SetRow(bodyScroll, 1);
        Grid.SetColumn(bodyScroll, 1);
        Root.Children.Add(bodyScroll);

        // _hover is only set when BuildBody found a resource lane, hence the null check.
        if (_hover != null) _hover.Scroll = bodyScroll; // hide the card when the body scrolls
        // Reapplied here because every frame was just recreated, unselected.
        SelectionFrame.Apply(_frames, _selected); // selection survives the full rebuild

        // Keep header and gutter aligned with body scroll.
        bodyScroll.ViewChanged += (_, __) =>
        {
            headerScroll.ChangeView(bodyScroll.HorizontalOffset, null, null, disableAnimation: true);
            gutterScroll.ChangeView(null, bodyScroll.VerticalOffset, null, disableAnimation: true);
        };

        // Default to the 8am working-hours point on load rather than midnight, which
        // always lands on off-hours for a booking planner. Scrolling is deferred
        // until the body has laid out (ScrollableWidth is zero until then), and the
        // target is clamped to the scrollable width so it never over-scrolls.
        const double workdayTarget = 288; // 8am — 8 * 36px HourWidth
        var targetX = workdayTarget;
        // Until the body is wider than its viewport, the handler runs on each layout pass and
        // returns early; after the first scroll it unsubscribes itself.
        bodyScroll.LayoutUpdated += OnInitialLayout;

        void OnInitialLayout(object? s, object e)
        {
            if (bodyScroll.ScrollableWidth <= 0) return;
            bodyScroll.LayoutUpdated -= OnInitialLayout;
            // Example: if ScrollableWidth is 48, the view scrolls to 48 rather than 288.
            bodyScroll.ChangeView(Math.Min(targetX, bodyScroll.ScrollableWidth), null, null, disableAnimation: true);
        }
    }

    /// <summary>
    /// Keeps appointments that are not all-day banners and list this resource's id, shifts them to
    /// the resource's zone if it has one, and keeps those overlapping the clip window.
    /// </summary>
    private Lane BuildLane(ResourceModel r, DateTime rangeStart, DateTime rangeEnd, DateTime clipStart, DateTime clipEnd)
    {
        var tz = r.TimeZoneId;
        var items = _appointments
            .Where(a => !AllDayBannerRenderer.IsBannerEvent(a) && a.ResourceIds.Any(id => Equals(id, r.Id)))
            .Select(a => string.IsNullOrEmpty(tz) ? a : ShiftToZone(a, tz))
            // keep events for this lane's day in chart mode; rows clamp to the range
            .Where(a => a.End > clipStart && a.Start < clipEnd);

        var layout = EventBlockLayout.LayoutRange(rangeStart, rangeEnd, items, 15);
        // The lane is as tall as its widest collision group; an empty lane still gets one row.
        var rowCount = layout.Count == 0 ? 1 : layout.Max(el => el.ColumnCount);
        return new Lane(r, null, layout, rowCount);
    }

    private static double LaneHeight(Lane lane)
        => lane.DayHeader != null ? 26 : Math.Max(1, lane.RowCount) * RowHeight;

    private FrameworkElement BuildTimeHeader(DateTime weekStart, double totalWidth)
    {
        // Given the body's full width so horizontal sync keeps day columns over the matching chart
        // columns.
        var panel = new StackPanel { Width = totalWidth };

        var dayRow = new StackPanel { Orientation = Orientation.Horizontal };
        for (var i = 0; i < 7; i++)
        {
            var d = weekStart.AddDays(i);
            // Compared against the local date, so only a week containing today highlights a
            // header.
            var today = d.Date == DateTime.Today;
            dayRow.Children.Add(new Border
            {
                Width = DayWidth,
                Background = _palette.HeaderBackground,
                BorderBrush = _palette.MajorLine,
                BorderThickness = new Thickness(i == 0 ? 0 : 1, 0, 0, 1),
                Child = new TextBlock
                {
                    Text = d.ToString("ddd, MMM d", System.Globalization.CultureInfo.CurrentCulture),
                    FontSize = 12,
                    FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                    Foreground = today ? _palette.AccentForeground : _palette.HeaderForeground,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 4, 0, 4)
                }
            });
        }
        panel.Children.Add(dayRow);

        // Hour band — minor + major ticks every six hours.
        var hourBand = new StackPanel { Orientation = Orientation.Horizontal };
        for (var day = 0; day < 7; day++)
        {
            // Four 216 px cells per day, 28 in all; only the time of day from
            // DateTime.Today.AddHours is used for the label.
            for (var h = 0; h < 24; h += 6)
            {
                // Major lines mark day boundaries; the 6, 12 and 18 hour cells use minor lines.
                var isMajor = h == 0;
                hourBand.Children.Add(new Border
                {
                    Width = HourWidth * 6,
                    Background = _palette.HeaderBackground,
                    BorderBrush = isMajor ? _palette.MajorLine : _palette.MinorLine,
                    BorderThickness = new Thickness(day == 0 && h == 0 ? 0 : 1, 0, 0, 1),
                    Child = new TextBlock
                    {
                        Text = DateTime.Today.AddHours(h).ToString("h tt", System.Globalization.CultureInfo.CurrentCulture),
                        FontSize = 10,
                        Foreground = _palette.SecondaryForeground,
                        Margin = new Thickness(4, 2, 0, 2)
                    }
                });
            }
        }
        panel.Children.Add(hourBand);

        return panel;
    }

    /// <summary>Pinned resource column, laid out per lane so it lines up with the
    /// chart rows (a resource name per lane; date labels on day-header lanes).</summary>
    private FrameworkElement BuildGutter(IReadOnlyList<Lane> lanes, double totalHeight)
    {
        // One grid row per lane with the same heights as the body, which keeps names level with
        // their chart rows.
        var grid = new Grid { Width = GutterWidth, Height = totalHeight };
        foreach (var lane in lanes)
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(LaneHeight(lane)) });

        for (var i = 0; i < lanes.Count; i++)
        {
            var lane = lanes[i];
            Border cell;
            // Day-header lanes show the weekday name instead of a resource.
            if (lane.DayHeader is { } day)
            {
                cell = new Border
                {
                    Background = _palette.HeaderBackground,
                    BorderBrush = _palette.MajorLine,
                    BorderThickness = new Thickness(0, 0, 1, 1),
                    Child = new TextBlock
                    {
                        Text = day.ToString("dddd", System.Globalization.CultureInfo.CurrentCulture),
                        FontSize = 11,
                        FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                        Foreground = _palette.HeaderForeground,
                        Margin = new Thickness(10, 0, 0, 0),
                        VerticalAlignment = VerticalAlignment.Center
                    }
                };
            }
            else
            {
                var nameRow = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(10, 0, 8, 0),
                    VerticalAlignment = VerticalAlignment.Center
                };
                nameRow.Children.Add(new Border
                {
                    Width = 10,
                    Height = 10,
                    CornerRadius = new CornerRadius(5),
                    Background = lane.Resource!.Color is { } color
                        ? new SolidColorBrush(color)
                        : _palette.EventDefaultBar,
                    Margin = new Thickness(0, 0, 8, 0),
                    VerticalAlignment = VerticalAlignment.Center
                });
                nameRow.Children.Add(new TextBlock
                {
                    Text = lane.Resource.Name,
                    FontSize = 12,
                    Foreground = _palette.HeaderForeground,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    TextWrapping = TextWrapping.NoWrap
                });
                cell = new Border
                {
                    BorderBrush = _palette.MinorLine,
                    BorderThickness = new Thickness(0, 0, 1, 1),
                    Child = nameRow
                };
            }
            Grid.SetRow(cell, i);
            grid.Children.Add(cell);
        }
        return grid;
    }

    private FrameworkElement BuildBody(IReadOnlyList<Lane> lanes, double totalWidth, double totalHeight)
    {
        var body = new Grid { Width = totalWidth, Height = totalHeight };
        foreach (var lane in lanes)
            body.RowDefinitions.Add(new RowDefinition { Height = new GridLength(LaneHeight(lane)) });

        // Hour grid backdrop — spans every lane's full height, so hour columns stay
        // continuous across resource rows; day-header lanes paint over it.
        var grid = new StackPanel { Orientation = Orientation.Horizontal };
        // 7 × 24 = 168 columns of 36 px, matching the 6048 px body width.
        for (var col = 0; col < 7 * 24; col++)
        {
            var isMajor = col % 24 == 0;
            grid.Children.Add(new Border
            {
                Width = HourWidth,
                BorderBrush = isMajor ? _palette.MajorLine : _palette.MinorLine,
                BorderThickness = new Thickness(col == 0 ? 0 : isMajor ? 1 : 0.5, 0, 0, 0)
            });
        }
        Grid.SetRow(grid, 0);
        Grid.SetRowSpan(grid, lanes.Count);
        body.Children.Add(grid);

        // Hit-test interaction shell over the chart lanes. Day-header lanes are not
        // times, so they are excluded from the band registry.
        var bands = new List<PlannerLaneBand>(lanes.Count);
        // Accumulates every lane's height, header lanes included, so each band's top matches its
        // body row even though header lanes get no band.
        var bandTop = 0d;
        for (var i = 0; i < lanes.Count; i++)
        {
            var lane = lanes[i];
            var height = LaneHeight(lane);

            Border laneBorder;
            if (lane.DayHeader != null)
            {
                laneBorder = new Border
                {
                    Background = _palette.HeaderBackground,
                    BorderBrush = _palette.MajorLine,
                    BorderThickness = new Thickness(0, 0, 0, 1)
                };
            }
            else
            {
                var canvas = new TimelineLanePanel
                {
                    PixelsPerMinute = PixelsPerMinute,
                    RowHeight = RowHeight,
                    RowCount = lane.RowCount
                };

                foreach (var el in lane.Layout)
                {
                    // Wrapped in a SelectionFrame (not a bare Border) so the outline
                    // can be updated in place for selection without a full re-render.
                    var frame = new SelectionFrame(EventBlockFactory.CreateBar(el.Appointment, _palette, _templating),
                        Original(el.Appointment), 3);
                    _frames.Add(frame);
                    // Position and length are in minutes; the panel turns them into pixels with
                    // PixelsPerMinute, and SubRow picks the collision row.
                    TimelineLanePanel.SetStartMinutes(frame, el.StartMinutes);
                    TimelineLanePanel.SetDurationMinutes(frame, el.EndMinutes - el.StartMinutes);
                    TimelineLanePanel.SetSubRow(frame, el.ColumnIndex);
                    canvas.Children.Add(frame);
                }

                laneBorder = new Border
                {
                    BorderBrush = _palette.MinorLine,
                    BorderThickness = new Thickness(0, 0, 0, 1),
                    Child = canvas
                };
                // The band gives the interaction the lane's vertical extent, resource id and
                // laid-out events for hit-testing.
                bands.Add(new PlannerLaneBand(bandTop, height, lane.RowCount, lane.Resource!.Id, lane.Layout));
            }

            Grid.SetRow(laneBorder, i);
            body.Children.Add(laneBorder);
            bandTop += height;
        }

        // Overlay workflow: rubber-band, move/resize, empty-space create,
        // right-click, external drops, hover card.
        if (bands.Count > 0)
        {
            // A transparent brush, not a null background, makes the whole canvas receive pointer
            // input.
            var overlay = new Microsoft.UI.Xaml.Controls.Canvas { Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent) };
            Grid.SetRow(overlay, 0);
            Grid.SetRowSpan(overlay, lanes.Count);
            body.Children.Add(overlay);

            _hover = new HoverCard(overlay, _palette, _templating);
            // The time extent is 6048 / 0.6 = 10080 minutes, and drags snap to the minor tick
            // length in minutes.
            _interaction = new PlannerTimelineInteraction(overlay, bands,
                PixelsPerMinute,
                RowHeight,
                totalWidth / PixelsPerMinute,
                _increment.MinorTick.TotalMinutes,
                _palette, _isReadOnly,
                (appt, from, to, start, end, isCopy, withShift) => MoveRequested?.Invoke(this, new AppointmentMoveArgs
                {
                    Appointment = Original(appt),
                    NewStart = ToDateTime(to, start),
                    NewEnd = ToDateTime(to, end),
                    FromResourceId = from,
                    ToResourceId = to,
                    IsCopy = isCopy,
                    WithShift = withShift
                }),
                (appt, res, start, end, withShift) => ResizeRequested?.Invoke(this, new AppointmentResizeArgs
                {
                    Appointment = Original(appt),
                    NewStart = ToDateTime(res, start),
                    NewEnd = ToDateTime(res, end),
                    WithShift = withShift
                }),
                (res, start, end, pos) => CreateRequested?.Invoke(this, new AppointmentCreateArgs
                {
                    Start = ToDateTime(res, start),
                    End = ToDateTime(res, end),
                    ResourceId = res,
                    Position = pos
                }),
                (item, res, start, end) => ExternalDropRequested?.Invoke(this, new ExternalDropArgs
                {
                    Item = item,
                    Start = ToDateTime(res, start),
                    End = ToDateTime(res, end),
                    ResourceId = res
                }),
                (appt, pos) => AppointmentContextMenuRequested?.Invoke(this, new AppointmentContextRequestedArgs
                {
                    Appointment = Original(appt),
                    Position = pos
                }),
                (appt, ctrl) => AppointmentClicked?.Invoke(this, new AppointmentClickArgs
                {
                    Appointment = Original(appt),
                    WithCtrl = ctrl
                }),
                (res, start, pos) => EmptySlotClicked?.Invoke(this, new EmptySlotSelectedArgs
                {
                    Start = ToDateTime(res, start),
                    ResourceId = res,
                    Position = pos
                }),
                (appt, pos) => _hover?.Show(appt is null ? null : Original(appt), pos));
        }

        return body;
    }

    /// <summary>Converts a minutes-since-week-start offset on a resource lane to a DateTime.
    /// Lane positions are positions on the resource's zone clock.</summary>
    private DateTime ToDateTime(object? resourceId, double minutes)
    {
        // Example: 600 minutes into a week starting Monday is Monday 10:00 on the resource's zone
        // clock.
        var dt = StartOfWeek(_anchor).AddMinutes(minutes);
        // Looks up the full resource list, not the idle-filtered one; an unknown id or missing
        // zone returns the time unchanged.
        var tz = _resources.FirstOrDefault(r => Equals(r.Id, resourceId))?.TimeZoneId;
        return string.IsNullOrEmpty(tz) ? dt : TimeZoneConverter.FromZone(dt, tz);
    }

    /// <summary>Stashes the caller's original model, keyed by the rendered shift
    /// copy, so move/resize/context events can echo the unshifted model.</summary>
    private AppointmentModel ShiftToZone(AppointmentModel a, string tz)
    {
        // A new copy is made and registered on every call, so one appointment drawn in several
        // lanes gets several entries.
        var shifted = TimeZoneConverter.ToZone(a, tz);
        _originals[shifted] = a;
        return shifted;
    }

    private DateTime StartOfWeek(DateTime date)
    {
        // Adding 7 keeps the result non-negative: Wednesday (3) with Monday (1) first gives 2 days
        // back, and Sunday (0) gives (7 + 0 − 1) % 7 = 6.
        var diff = (7 + (int)date.DayOfWeek - (int)_firstDayOfWeek) % 7;
        return date.Date.AddDays(-diff);
    }

    /// <summary>
    /// Header lanes have DayHeader set and Resource null; resource lanes are the reverse.
    /// </summary>
    private readonly record struct Lane(ResourceModel? Resource, DateTime? DayHeader, IReadOnlyList<EventLayout> Layout, int RowCount);
}
