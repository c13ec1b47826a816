/*
 * A date-picker control that lays out as many month tiles as fit its host, lets the user pick days
 * and raises SelectionChanged when the picked set changes. RenderMonths works out the tile grid
 * from the host size and rebuilds every tile and day cell, recording each cell in _cells.
 * ApplyHighlight then paints those cells from the shared _selected set. Taps go through
 * OnDayPressed, which edits _selected according to the modifier keys, the pick mode and
 * SingleDateMode, then repaints. _baseMonth is the first visible month. _anchorDate and
 * _pendingAnchorAdjust put off choosing it until the next render, when the tile count is known.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Scheduler.Rendering;
using Windows.Foundation;
using Windows.System;

namespace Uno.Scheduler.Controls;

/// <summary>
/// An Outlook/Google/Apple-style multi-month date selector: one or more fixed months are
/// always visible at once, with Days/Range toggles to
/// pick individual days or a start/end range.
/// </summary>
public sealed partial class MultiMonthDateNavigator : UserControl
{
    /// <summary>
    /// Raised after taps, after a ClearSelection that removed something, and after the Today jump
    /// in single-date mode; SetSelection does not raise it.
    /// </summary>
    public event EventHandler? SelectionChanged;

    /// <summary>
    /// When set, tapping a day selects just that date (clearing anything previously
    /// picked) and the Days/Range mode toggle is hidden — this is a single-date picker,
    /// not a date range selector. <see cref="ClearSelection"/> and paging are unaffected.
    /// </summary>
    public static readonly DependencyProperty SingleDateModeProperty =
        DependencyProperty.Register(nameof(SingleDateMode), typeof(bool), typeof(MultiMonthDateNavigator),
            new PropertyMetadata(false, OnSingleDateModeChanged));

    /// <summary>
    /// Setting this runs OnSingleDateModeChanged, which hides or shows the mode switch and
    /// re-renders.
    /// </summary>
    public bool SingleDateMode
    {
        get => (bool)GetValue(SingleDateModeProperty);
        set => SetValue(SingleDateModeProperty, value);
    }

    // Width decides how many month tiles fit across, height decides how many rows fit.
    private const double TileWidth = 214;
    private const double TileHeight = 206;
    /// <summary>
    /// The gap is added to both the available size and the tile pitch, so n tiles with n-1 gaps fit
    /// exactly; a width of 436 gives (436+8)/(214+8) = 2 columns.
    /// </summary>
    private const double TileGap = 8;

    /// <summary>
    /// The same values size each tile's seven day columns and six week rows and the day-cell
    /// borders built in BuildDayCell.
    /// </summary>
    private const double CellWidth = 30;
    private const double CellHeight = 28;

    /// <summary>
    /// Holds date-only values; every insertion goes through .Date or DateTime.Today, so Contains in
    /// ApplyHighlight matches cell dates.
    /// </summary>
    private readonly HashSet<DateTime> _selected = new();
    /// <summary>
    /// Every day cell from the latest render, with its date and whether it belongs to a
    /// neighbouring month; refilled on each render so highlighting can change without rebuilding.
    /// </summary>
    private readonly List<(DateTime d, Border cell, bool outOfScope)> _cells = new();

    private DayOfWeek _firstDayOfWeek;
    private PickMode _mode = PickMode.Days;
    private DateTime? _anchor;        // last tapped day, for Shift-range extension
    private DateTime? _pendingRangeAnchor; // Range-mode start awaiting its end tap

    // First month of the visible window. Starts at today's month; the real
    // column/row count isn't known until first layout, so InitialBaseMonth() adjusts
    // it at that point when more than one month is shown.
    private DateTime _baseMonth = new(DateTime.Today.Year, DateTime.Today.Month, 1);
    /// <summary>
    /// The date the window is positioned around; while _pendingAnchorAdjust is true, the next
    /// render derives _baseMonth from it via InitialBaseMonth.
    /// </summary>
    private DateTime _anchorDate = DateTime.Today;
    private bool _pendingAnchorAdjust = true;
    /// <summary>
    /// -1 until the first render, so PageMonths sees a product of 1 and pages one month at a time
    /// before layout.
    /// </summary>
    private int _cols = -1, _rows = -1;

    public MultiMonthDateNavigator()
    {
        InitializeComponent();
        DaysModeToggle.IsChecked = true;
        // Both re-renders are forced because theme brushes are read when tiles are built, and an
        // unchanged size would otherwise skip the rebuild.
        Loaded += (_, _) => RenderMonths(force: true);
        ActualThemeChanged += (_, _) => RenderMonths(force: true);
    }

    private static void OnSingleDateModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not MultiMonthDateNavigator nav) return;
        nav.ModeSwitch.Visibility = nav.SingleDateMode ? Visibility.Collapsed : Visibility.Visible;
        if (nav.SingleDateMode)
        {
            nav._mode = PickMode.Days;
            nav._pendingRangeAnchor = null;
            nav.DaysModeToggle.IsChecked = true;
            nav.RangeModeToggle.IsChecked = false;
        }
        nav.RenderMonths(force: true);
    }

    /// <summary>
    /// The early return avoids a rebuild; a change needs one because header order and each week's
    /// first cell move.
    /// </summary>
    public void SetFirstDayOfWeek(DayOfWeek day)
    {
        if (_firstDayOfWeek == day) return;
        _firstDayOfWeek = day;
        RenderMonths(force: true);
    }

    /// <summary>
    /// Times are dropped and duplicates collapse in the set; the view moves to the earliest date,
    /// or today when the list is empty.
    /// </summary>
    public void SetSelection(IReadOnlyList<DateTime> dates)
    {
        _selected.Clear();
        foreach (var d in dates) _selected.Add(d.Date);
        _anchor = null;
        _pendingRangeAnchor = null;
        var focus = _selected.Count > 0 ? _selected.Min() : DateTime.Today;
        _anchorDate = focus;
        _pendingAnchorAdjust = true;
        _baseMonth = new DateTime(focus.Year, focus.Month, 1);
        RenderMonths(force: true);
    }

    public IReadOnlyList<DateTime> GetSelection() => _selected.OrderBy(d => d).ToArray();

    /// <summary>
    /// Drops the current selection (and resets the pending range start) without touching
    /// which month is being viewed.
    /// </summary>
    public void ClearSelection()
    {
        // Nothing to clear means no repaint and no event.
        if (_selected.Count == 0 && _pendingRangeAnchor == null) return;
        _selected.Clear();
        _pendingRangeAnchor = null;
        ApplyHighlight();
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnPrevMonths(object sender, RoutedEventArgs e) => PageMonths(-1);
    private void OnNextMonths(object sender, RoutedEventArgs e) => PageMonths(+1);

    /// <summary>
    /// Pages by a whole window: 2 columns by 2 rows moves 4 months. _pendingAnchorAdjust is left
    /// alone, so the page start is not shifted back.
    /// </summary>
    private void PageMonths(int direction)
    {
        int visible = Math.Max(1, _cols * _rows);
        _baseMonth = _baseMonth.AddMonths(direction * visible);
        RenderMonths(force: true);
    }

    /// <summary>
    /// In single-date mode this also picks today, raising the event after the render so handlers
    /// see the new view.
    /// </summary>
    private void OnTodayJump(object sender, RoutedEventArgs e)
    {
        _anchorDate = DateTime.Today;
        _pendingAnchorAdjust = true;
        _baseMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        var single = SingleDateMode;
        if (single)
        {
            _selected.Clear();
            _selected.Add(DateTime.Today);
            _anchor = DateTime.Today;
        }
        RenderMonths(force: true);
        if (single) SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    private void OnModeToggle(object sender, RoutedEventArgs e)
    {
        // Both toggles are rewritten so exactly one stays checked, even when the user clicks the
        // one already on. Dropping the pending start keeps already selected days.
        _mode = sender == RangeModeToggle ? PickMode.Range : PickMode.Days;
        DaysModeToggle.IsChecked = _mode == PickMode.Days;
        RangeModeToggle.IsChecked = _mode == PickMode.Range;
        _pendingRangeAnchor = null;
        ApplyHighlight();
    }

    private void OnMonthsHostSizeChanged(object sender, SizeChangedEventArgs e) => RenderMonths(force: false);

    /// <summary>
    /// Does nothing until the host has a positive size. Unforced calls from resizing skip the
    /// rebuild while the column and row counts stay the same.
    /// </summary>
    private void RenderMonths(bool force)
    {
        double width = MonthsHost.ActualWidth, height = MonthsHost.ActualHeight;
        if (width <= 0 || height <= 0) return;

        int cols = Math.Max(1, (int)((width + TileGap) / (TileWidth + TileGap)));
        // A height of 420 gives (420+8)/(206+8) = 2 rows, while 419 gives 1.
        int rows = Math.Max(1, (int)((height + TileGap) / (TileHeight + TileGap)));
        if (!force && cols == _cols && rows == _rows) return;

        _cols = cols; _rows = rows;
        // The anchor shift is applied once per request, then cleared so later resizes keep the
        // current window.
        if (_pendingAnchorAdjust)
        {
            _baseMonth = InitialBaseMonth(_anchorDate, cols * rows);
            _pendingAnchorAdjust = false;
        }

        _cells.Clear();
        MonthsHost.Children.Clear();

        // Tiles and the divider strokes between them sit in alternating Grid tracks
        // (even = tile, odd = divider stroke).
        var host = new Grid { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Top };
        // Three columns give 5 tracks, with tiles in tracks 0, 2 and 4 and dividers in 1 and 3.
        int totalCols = cols * 2 - 1, totalRows = rows * 2 - 1;
        for (int i = 0; i < totalCols; i++)
            host.ColumnDefinitions.Add(new ColumnDefinition { Width = i % 2 == 0 ? GridLength.Auto : new GridLength(1) });
        for (int i = 0; i < totalRows; i++)
            host.RowDefinitions.Add(new RowDefinition { Height = i % 2 == 0 ? GridLength.Auto : new GridLength(1) });

        var stroke = (Brush)Application.Current.Resources["DividerStrokeColorDefaultBrush"];
        int tileCount = cols * rows;
        // A lone tile fills its grid with neighbouring-month days and drops its title, since the
        // range label already names the month.
        bool single = tileCount == 1;

        for (int i = 0; i < tileCount; i++)
        {
            var month = _baseMonth.AddMonths(i);
            var tile = BuildMonthTile(month, fillAdjacent: single, showTitle: !single);
            // Tiles run row-major. With 3 columns, tile 4 goes in track column 2 and track row 2.
            Grid.SetColumn(tile, (i % cols) * 2);
            Grid.SetRow(tile, (i / cols) * 2);
            host.Children.Add(tile);
        }

        // Vertical strokes span every row track, crossing the horizontal divider tracks.
        for (int c = 1; c < totalCols; c += 2)
        {
            var divider = new Border
            {
                Width = 1,
                Background = stroke,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Stretch,
            };
            Grid.SetColumn(divider, c);
            Grid.SetRow(divider, 0);
            Grid.SetRowSpan(divider, totalRows);
            host.Children.Add(divider);
        }
        for (int r = 1; r < totalRows; r += 2)
        {
            var divider = new Border
            {
                Height = 1,
                Background = stroke,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetRow(divider, r);
            Grid.SetColumn(divider, 0);
            Grid.SetColumnSpan(divider, totalCols);
            host.Children.Add(divider);
        }

        MonthsHost.Children.Add(host);

        var lastMonth = _baseMonth.AddMonths(tileCount - 1);
        // The year is written once when both ends share it and on each end when they differ.
        MonthRangeLabel.Text = single ? $"{_baseMonth:MMM yyyy}"
            : _baseMonth.Year == lastMonth.Year ? $"{_baseMonth:MMM} – {lastMonth:MMM yyyy}"
            : $"{_baseMonth:MMM yyyy} – {lastMonth:MMM yyyy}";
        ApplyHighlight();
    }

    /// <summary>
    /// A header row plus six week rows; 42 cells from the start of the week cover any month, since
    /// a month touches at most six weeks.
    /// </summary>
    private FrameworkElement BuildMonthTile(DateTime month, bool fillAdjacent, bool showTitle)
    {
        var culture = CultureInfo.CurrentCulture;
        var panel = new StackPanel { Spacing = 2, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Top };
        if (showTitle)
        {
            panel.Children.Add(new TextBlock
            {
                Text = month.ToString("MMMM yyyy", culture),
                FontWeight = FontWeights.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 2),
            });
        }

        var grid = new Grid();
        for (int c = 0; c < 7; c++)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(CellWidth) });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
        for (int r = 0; r < 6; r++)
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(CellHeight) });

        var names = culture.DateTimeFormat.AbbreviatedDayNames;
        for (int i = 0; i < 7; i++)
        {
            // Rotates the culture's Sunday-first name array; with Monday first, i = 6 gives
            // (1+6)%7 = 0, Sunday.
            var dow = (DayOfWeek)(((int)_firstDayOfWeek + i) % 7);
            var header = new TextBlock
            {
                Text = names[(int)dow].Length >= 2 ? names[(int)dow][..2] : names[(int)dow],
                FontSize = 11,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"]
            };
            Grid.SetColumn(header, i);
            Grid.SetRow(header, 0);
            grid.Children.Add(header);
        }

        var first = StartOfWeek(new DateTime(month.Year, month.Month, 1));
        for (int i = 0; i < 42; i++)
        {
            var date = first.AddDays(i);
            bool outOfScope = date.Month != month.Month;
            // With several tiles, neighbouring-month days are left blank so adjacent tiles don't
            // repeat each other's dates.
            if (outOfScope && !fillAdjacent) continue;
            var cell = BuildDayCell(date, outOfScope);
            Grid.SetColumn(cell, i % 7);
            Grid.SetRow(cell, 1 + i / 7);
            grid.Children.Add(cell);
        }

        panel.Children.Add(grid);
        return new Border { Child = panel, Margin = new Thickness(4) };
    }

    private Border BuildDayCell(DateTime date, bool outOfScope)
    {
        // Weekend is fixed to Saturday and Sunday whatever the first day of the week.
        bool isWeekend = date.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday;
        var text = new TextBlock
        {
            Text = date.Day.ToString(CultureInfo.CurrentCulture),
            FontSize = 13,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = ForegroundFor(isWeekend, selected: false, outOfScope)
        };
        var border = new Border
        {
            Child = text,
            Width = CellWidth,
            Height = CellHeight,
            CornerRadius = new CornerRadius(4),
            Background = new SolidColorBrush(Colors.Transparent),
            Tag = date
        };
        border.PointerPressed += OnDayPressed;
        _cells.Add((date, border, outOfScope));
        return border;
    }

    private void OnDayPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not Border { Tag: DateTime date }) return;
        var d = date.Date;
        var mods = e.KeyModifiers;
        bool shift = mods.HasFlag(VirtualKeyModifiers.Shift);
        bool ctrl = mods.HasFlag(VirtualKeyModifiers.Control);
        // Marked handled before any branch, including the single-date path.
        e.Handled = true;

        if (SingleDateMode)
        {
            _selected.Clear();
            _selected.Add(d);
            _anchor = d;
            // Tapping a day outside the first visible month, such as a neighbouring-month cell in
            // the one-tile view, re-bases the window so that month comes first.
            if (d.Year != _baseMonth.Year || d.Month != _baseMonth.Month)
            {
                _baseMonth = new DateTime(d.Year, d.Month, 1);
                RenderMonths(force: true);
            }
            else ApplyHighlight();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            return;
        }

        // Precedence: Shift with an anchor adds the inclusive span from the anchor to this day
        // without removing anything. Ctrl toggles the day. In Range mode, the first tap selects
        // and remembers a start, and the second fills the span. A plain tap in Days mode toggles
        // the day just like Ctrl.
        if (shift && _anchor != null) AddRange(_anchor.Value, d);
        else if (ctrl) { Toggle(d); _anchor = d; }
        else if (_mode == PickMode.Range)
        {
            if (_pendingRangeAnchor != null) { AddRange(_pendingRangeAnchor.Value, d); _pendingRangeAnchor = null; _anchor = d; }
            else { _selected.Add(d); _pendingRangeAnchor = d; _anchor = d; }
        }
        else { Toggle(d); _anchor = d; }

        ApplyHighlight();
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    private void Toggle(DateTime d)
    {
        // Remove returns false when the day was absent, in which case it is added.
        if (!_selected.Remove(d)) _selected.Add(d);
    }

    private void AddRange(DateTime a, DateTime b)
    {
        // Either argument order works and both ends are included; equal days add a single date.
        var from = a <= b ? a : b;
        var to = a <= b ? b : a;
        for (var d = from.Date; d <= to.Date; d = d.AddDays(1)) _selected.Add(d);
    }

    private void ApplyHighlight()
    {
        var accent = (Brush)Application.Current.Resources["AccentFillColorDefaultBrush"];
        var transparent = new SolidColorBrush(Colors.Transparent);
        var dimmed = (Brush)Application.Current.Resources["ControlFillColorSecondaryBrush"];
        foreach (var (date, cell, outOfScope) in _cells)
        {
            bool selected = _selected.Contains(date);
            bool today = date == DateTime.Today;
            bool isWeekend = date.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday;
            // Selection beats the dimmed neighbouring-month fill. The today outline is set
            // separately, so a selected today keeps its ring.
            cell.Background = selected ? accent : outOfScope ? dimmed : transparent;
            cell.BorderBrush = today ? accent : transparent;
            cell.BorderThickness = new Thickness(today ? 1.5 : 0);
            if (cell.Child is TextBlock t) t.Foreground = ForegroundFor(isWeekend, selected, outOfScope);
        }
    }

    private Brush ForegroundFor(bool isWeekend, bool selected, bool outOfScope)
    {
        if (selected) return (Brush)Application.Current.Resources["TextOnAccentFillColorPrimaryBrush"];
        if (outOfScope) return (Brush)Application.Current.Resources["TextFillColorTertiaryBrush"];
        return isWeekend ? SchedulerPalette.For(ActualTheme).WeekendForeground
            : (Brush)Application.Current.Resources["TextFillColorPrimaryBrush"];
    }

    private DateTime StartOfWeek(DateTime date)
    {
        // Adding 7 keeps the difference non-negative: a Wednesday (3) with Monday (1) first gives
        // 2, and a Sunday (0) gives 6.
        int diff = (7 + (int)date.DayOfWeek - (int)_firstDayOfWeek) % 7;
        return date.Date.AddDays(-diff);
    }

    // When more than one month is visible and the anchor falls in the first grid row
    // of its month, start the window one month earlier so the days just before the
    // anchor are in view as well.
    private DateTime InitialBaseMonth(DateTime anchor, int visibleMonths)
    {
        var anchorMonth = new DateTime(anchor.Year, anchor.Month, 1);
        if (visibleMonths > 1)
        {
            var layoutStart = StartOfWeek(anchorMonth);
            // The first seven layout days form the month's first grid row. An anchor there, such
            // as the 2nd when the 1st falls mid-week, moves the start back one month.
            if (anchor.Date <= layoutStart.AddDays(6))
                return anchorMonth.AddMonths(-1);
        }
        return anchorMonth;
    }

    /// <summary>
    /// Days mode toggles single days on each tap; Range mode pairs two taps into an inclusive span.
    /// </summary>
    private enum PickMode { Days, Range }
}
