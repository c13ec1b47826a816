/*
 * Draws a month as a header row of weekday names above six week rows of seven day cells. Each cell
 * shows the day number, a note naming off-duty resources, up to three appointment chips and a
 * count of the rest. SetData stores every input and calls Render, which clears the grid, rewires
 * tap handling and builds each cell through BuildCell. Chips are wrapped in SelectionFrame objects
 * collected in _frames, so ApplySelection can restyle the selection without rebuilding the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Interaction;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
namespace Galtaro.Components.Scheduler.Controls;

/// <summary>Month view: a weekday header row + six week rows, one cell per day.</summary>
internal sealed partial class MonthView : UserControl, ISelectionView
{
    /// <summary>Visible chips per day cell; the rest collapse into a "+N more" label.</summary>
    private const int MaxChipsPerCell = 3;

    private DateTime _anchor = DateTime.Today;
    private IReadOnlyList<AppointmentModel> _appointments = Array.Empty<AppointmentModel>();
    private SchedulerPalette _palette = SchedulerPalette.For(ElementTheme.Default);
    private AppointmentTemplating _templating = AppointmentTemplating.None;
    private IReadOnlyCollection<AppointmentModel> _selected = Array.Empty<AppointmentModel>();
    /// <summary>
    /// Holds the frames made by the latest Render; Render clears it first so ApplySelection only
    /// reaches chips that are on screen.
    /// </summary>
    private readonly List<SelectionFrame> _frames = new();
    private bool _isReadOnly;

    public event EventHandler<AppointmentClickArgs>? AppointmentClicked;
    public event EventHandler<AppointmentModel>? AppointmentDoubleClicked;
    public event EventHandler<AppointmentContextRequestedArgs>? AppointmentContextMenuRequested;
    public event EventHandler<EmptySlotSelectedArgs>? EmptySlotClicked;
    public event EventHandler<EmptySlotSelectedArgs>? EmptySlotDoubleClicked;

    public MonthView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Replaced on every Render so the empty-slot handlers follow the current _isReadOnly value.
    /// </summary>
    private TapInteraction _taps = new TapInteraction();
    private IReadOnlyList<ResourceModel> _resources = Array.Empty<ResourceModel>();
    /// <summary>
    /// Keyed by resource id and calendar date; OffResources looks entries up with date.Date.
    /// </summary>
    private Dictionary<(object, DateTime), ResourceWorkDay> _workDays = new();

    internal void SetData(DateTime anchor, IReadOnlyList<AppointmentModel> appointments, SchedulerPalette palette,
        AppointmentTemplating templating, bool isReadOnly = false, IReadOnlyCollection<AppointmentModel>? selected = null,
        IReadOnlyList<ResourceModel>? resources = null, IReadOnlyList<ResourceWorkDay>? workDays = null)
    {
        _resources = resources ?? Array.Empty<ResourceModel>();
        // Rebuilt on each call, so off-duty notes reflect only the work days passed in this time.
        _workDays = WorkHoursShading.Index(workDays);
        _anchor = anchor;
        _appointments = appointments;
        _palette = palette;
        _templating = templating;
        _isReadOnly = isReadOnly;
        _selected = selected ?? Array.Empty<AppointmentModel>();
        // Render reads every field set above, so it has to run last.
        Render();
    }

    /// <inheritdoc />
    public void ApplySelection(IReadOnlyCollection<AppointmentModel> selected)
    {
        _selected = selected ?? Array.Empty<AppointmentModel>();
        // Restyles the existing frames only; no cells are rebuilt.
        SelectionFrame.Apply(_frames, _selected);
    }

    private void Render()
    {
        Root.Children.Clear();
        Root.RowDefinitions.Clear();
        Root.ColumnDefinitions.Clear();
        _frames.Clear();
        // When read-only, EmptyClick and EmptyDoubleClick are left null, so this view never raises
        // the empty-slot events.
        _taps = new TapInteraction
        {
            Click = (a, ctrl) => AppointmentClicked?.Invoke(this, new AppointmentClickArgs { Appointment = a, WithCtrl = ctrl }),
            DoubleClick = a => AppointmentDoubleClicked?.Invoke(this, a),
            Context = (a, pos) => AppointmentContextMenuRequested?.Invoke(this, new AppointmentContextRequestedArgs { Appointment = a, Position = pos }),
            EmptyClick = _isReadOnly ? null : (e => EmptySlotClicked?.Invoke(this, e)),
            EmptyDoubleClick = _isReadOnly ? null : (e => EmptySlotDoubleClicked?.Invoke(this, e)),
        };
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto }); // weekday headers
        // Six rows always suffice: a 31-day month whose 1st is a Sunday starts six days into its
        // first Monday-based week and needs 37 cells, which fit in 42.
        for (var r = 0; r < 6; r++)
            Root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        for (var c = 0; c < 7; c++)
            Root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        // The grid begins on the Monday on or before the 1st; if the 1st is a Wednesday, the first
        // cell is the Monday two days earlier.
        var monthStart = StartOfWeek(new DateTime(_anchor.Year, _anchor.Month, 1));
        // Weekday header row.
        for (var c = 0; c < 7; c++)
        {
            // Names come from the first seven grid dates, so the header order matches the
            // Monday-first columns and the current culture.
            var dayName = monthStart.AddDays(c).ToString("ddd", System.Globalization.CultureInfo.CurrentCulture);
            var header = new Border
            {
                Background = _palette.HeaderBackground, BorderBrush = _palette.MajorLine,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Child = new TextBlock
                {
                    Text = dayName, FontSize = 12, Foreground = _palette.SecondaryForeground,
                    HorizontalAlignment = HorizontalAlignment.Center, Margin = new Thickness(0, 4, 0, 4),
                },
            };
            Grid.SetRow(header, 0); Grid.SetColumn(header, c);
            Root.Children.Add(header);
        }
        for (var r = 0; r < 6; r++)
        {
            for (var c = 0; c < 7; c++)
            {
                // Row and column map to a day offset from the grid start; row 2, column 3 is
                // monthStart plus 17 days.
                var date = monthStart.AddDays(r * 7 + c);
                var cell = BuildCell(date);
                Grid.SetRow(cell, r + 1); Grid.SetColumn(cell, c);
                Root.Children.Add(cell);
            }
        }
        SelectionFrame.Apply(_frames, _selected);
    }

    private Border BuildCell(DateTime date)
    {
        // Leading and trailing days that belong to the neighbouring months fail this test and are
        // dimmed.
        var inMonth = date.Month == _anchor.Month && date.Year == _anchor.Year;
        var isToday = date.Date == DateTime.Today;
        // The out-of-month colour takes precedence, so today shown in a neighbouring month is
        // still dimmed, though its bold weight and background remain.
        var dayForeground = !inMonth ? _palette.OutsideMonthForeground : isToday ? _palette.AccentForeground : _palette.HeaderForeground;

        var stack = new StackPanel { Padding = new Thickness(4, 2, 4, 2), Spacing = 2 };
        stack.Children.Add(new TextBlock
        {
            Text = date.Day.ToString(), FontSize = 12,
            FontWeight = isToday ? FontWeights.Bold : FontWeights.Normal,
            Foreground = dayForeground, HorizontalAlignment = HorizontalAlignment.Left,
        });

        var off = OffResources(date);
        if (off.Count > 0)
        {
            var names = string.Join(", ", off.Select(r => r.Name));
            var offNote = new TextBlock
            {
                Text = "Off: " + names,
                FontSize = 10,
                Foreground = _palette.SecondaryForeground,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Margin = new Thickness(2, 0, 0, 0),
            };
            Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(offNote, "Off: " + names);
            stack.Children.Add(offNote);
        }

        // The Count > 0 test stops a view with no resources from counting as all off, since off is
        // empty then as well.
        var allResourcesOff = _resources.Count > 0 && off.Count == _resources.Count;

        // All-day appointments come first, then the rest by start time, so the visible chips are
        // the earliest of the day.
        var dayApps = _appointments.Where(a => OnDate(a, date)).OrderBy(a => a.IsAllDay ? 0 : 1).ThenBy(a => a.Start).ToList();
        // Only the first MaxChipsPerCell appointments get chips and frames; with five on a day,
        // three chips appear and the label reads "+2 more".
        foreach (var app in dayApps.Take(MaxChipsPerCell))
        {
            var chip = EventBlockFactory.CreateChip(app, _palette, _templating, showTime: !app.IsAllDay);
            chip.Height = 18;
            // Adding the frame to _frames lets later ApplySelection calls mark this chip as
            // selected.
            var frame = new SelectionFrame(chip, app, 3);
            _taps.AttachAppointment(frame, app);
            _frames.Add(frame);
            stack.Children.Add(frame);
        }
        if (dayApps.Count > MaxChipsPerCell)
            stack.Children.Add(new TextBlock
            {
                Text = $"+{dayApps.Count - MaxChipsPerCell} more", FontSize = 10, Foreground = _palette.SecondaryForeground,
                Margin = new Thickness(2, 0, 0, 0),
            });

        var cellBorder = new Border
        {
            BorderBrush = _palette.MinorLine, BorderThickness = new Thickness(0, 0, 1, 1),
            Background = isToday ? _palette.TodayHighlight : (allResourcesOff ? _palette.OffHoursBackground : new SolidColorBrush(Colors.Transparent)),
            Child = stack,
        };
        // The whole cell is the empty-day target, with no resource, since month cells are not
        // split per resource.
        _taps.AttachEmptyDay(cellBorder, date, resourceId: null);
        return cellBorder;
    }

    private List<ResourceModel> OffResources(DateTime date)
    {
        // Skips the resource scan when no work days were supplied.
        if (_workDays.Count == 0)
            return new List<ResourceModel>();
        // A resource counts as off only if it has an entry for that date marked off; resources
        // with no entry are not listed.
        return _resources.Where(r => _workDays.TryGetValue((r.Id, date.Date), out var wd) && wd.IsOff).ToList();
    }

    /// <summary>
    /// A multi-day appointment matches every date from its start date through the last date it
    /// covers, so it gets a chip in each of those cells.
    /// </summary>
    private static bool OnDate(AppointmentModel a, DateTime date) =>
        a.Start.Date <= date.Date && date.Date <= AllDayBannerRenderer.LastCoveredDate(a);

    private static DateTime StartOfWeek(DateTime date)
    {
        // DayOfWeek numbers Sunday as 0, so Monday gives 0 and Sunday gives -1; the next line
        // turns -1 into 6, moving Sunday back six days to its Monday.
        var offset = (int)date.DayOfWeek - 1; // weeks start Monday
        offset = (offset + 7) % 7;
        return date.Date.AddDays(-offset);
    }
}
