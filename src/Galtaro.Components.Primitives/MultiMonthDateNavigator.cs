using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.System;

namespace Galtaro.Components.Primitives
{
    /// <summary>
    /// Read-only multi-month calendar. It has a days or range mode and pages through months.
    /// Shift extends from the anchor day. Weekend, today, selection and out-of-month colours
    /// come from the theme palette. Keyboard navigation shows a focus ring. It has no save semantics.
    /// </summary>
    public sealed partial class MultiMonthDateNavigator : UserControl
    {
        /// <summary>Month tile footprint and the gap between tiles.</summary>
        private const double TileWidth = 214;
        private const double TileHeight = 206;
        private const double TileGap = 8;
        /// <summary>Day cell size.</summary>
        private const double CellWidth = 30;
        private const double CellHeight = 28;

        /// <summary>How ordinary clicks build the selection (see OnModeToggle).</summary>
        private enum PickMode { Days, Range }

        private readonly HashSet<DateTime> _selected = new();
        private readonly List<(DateTime Date, Border Cell, bool OutOfScope)> _cells = new();
        private DateTime _baseMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
        private DateTime _anchorDate = DateTime.Today;
        private bool _pendingAnchorAdjust = true;
        private PickMode _mode = PickMode.Days;
        private int _cols = -1, _rows = -1;
        private DateTime? _focusDate;      // keyboard / last-clicked day
        private bool _keyboardFocused;     // focus ring shows only after real keyboard use
        private bool _ctrlDown, _shiftDown;
        private DateTime? _anchor;         // start of the latest selection; Shift extends it
        private DateTime? _pendingRangeAnchor;  // range mode: first tap before the second completes
        private bool _pickingSeveral;           // a modifier or touch multi-selection is in progress

        public MultiMonthDateNavigator()
        {
            InitializeComponent();
            FirstDayOfWeek = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DaysModeToggle.IsChecked = true;   // mode group's initial state (single-select)
            // Re-render once loaded and whenever the theme changes: palette colours follow the actual theme.
            Loaded += (_, _) => RenderMonths(force: true);
            ActualThemeChanged += (_, _) => RenderMonths(force: true);
        }

        /// <summary>
        /// Raised after a day pick. It is also raised by Today in single date mode, by SetSelection
        /// when the days change, and by ClearSelection when something clears.
        /// </summary>
        public event EventHandler? SelectionChanged;

        /// <summary>
        /// When true, a plain non-touch pick in days mode replaces the selection with that day
        /// and raises DayCommitted. Touch taps and Ctrl/Shift picks accrue into a
        /// multi-selection instead.
        /// </summary>
        public bool PlainClickCommits { get; set; }

        /// <summary>Host hook for PlainClickCommits' one-tap commit.</summary>
        public event EventHandler<DateTime>? DayCommitted;

        /// <summary>
        /// True in range mode. It is also true while a Ctrl/Shift or touch multi-selection
        /// is in progress.
        /// </summary>
        public bool IsPickingSeveral => _pickingSeveral || _mode == PickMode.Range;

        /// <summary>Raised when IsPickingSeveral's value may have changed.</summary>
        public event EventHandler? IsPickingSeveralChanged;

        private void SetPickingSeveral(bool value)
        {
            // The derived value is captured before the field changes, so the event fires only on a
            // real flip. Range mode keeps IsPickingSeveral true whatever _pickingSeveral holds.
            var before = IsPickingSeveral;
            _pickingSeveral = value;
            if (before != IsPickingSeveral) IsPickingSeveralChanged?.Invoke(this, EventArgs.Empty);
        }

        public static readonly DependencyProperty FirstDayOfWeekProperty =
            DependencyProperty.Register(nameof(FirstDayOfWeek), typeof(DayOfWeek), typeof(MultiMonthDateNavigator),
                new PropertyMetadata(DayOfWeek.Sunday, OnFirstDayOfWeekChanged));

        public DayOfWeek FirstDayOfWeek
        {
            get => (DayOfWeek)GetValue(FirstDayOfWeekProperty);
            set => SetValue(FirstDayOfWeekProperty, value);
        }

        private static void OnFirstDayOfWeekChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MultiMonthDateNavigator navigator) navigator.RenderMonths(force: true);
        }

        /// <summary>
        /// Single date mode hides the mode group. Each pick then replaces the selection
        /// with exactly one day.
        /// </summary>
        public static readonly DependencyProperty SingleDateModeProperty =
            DependencyProperty.Register(nameof(SingleDateMode), typeof(bool), typeof(MultiMonthDateNavigator),
                new PropertyMetadata(false, OnSingleDateModeChanged));

        public bool SingleDateMode
        {
            get => (bool)GetValue(SingleDateModeProperty);
            set => SetValue(SingleDateModeProperty, value);
        }

        private static void OnSingleDateModeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not MultiMonthDateNavigator navigator) return;
            navigator.ModeSwitch.Visibility = navigator.SingleDateMode
                ? Visibility.Collapsed : Visibility.Visible;
            if (navigator.SingleDateMode)
            {
                // The toggles are set directly because the mode group is hidden in this mode and
                // no Click will arrive.
                navigator._mode = PickMode.Days;   // a stale range anchor would pair the next plain pick wrongly
                navigator._pendingRangeAnchor = null;
                navigator.DaysModeToggle.IsChecked = true;
                navigator.RangeModeToggle.IsChecked = false;
            }
            navigator.RenderMonths(force: true);
        }

        public void SetFirstDayOfWeek(DayOfWeek day)
        {
            FirstDayOfWeek = day;
        }

        /// <summary>
        /// Programmatic selection (restoring saved picks, resetting to today). Raises
        /// SelectionChanged only when the selected days actually change.
        /// </summary>
        public void SetSelection(IReadOnlyList<DateTime> dates)
        {
            // Times of day are dropped and duplicates collapse in the set. The change test
            // compares days only.
            var next = new HashSet<DateTime>(dates.Select(d => d.Date));
            var changed = !next.SetEquals(_selected);
            _selected.Clear();
            _selected.UnionWith(next);
            // Selection state replaced wholesale: Ctrl/Shift anchor state must not survive it.
            _anchor = null;
            _pendingRangeAnchor = null;
            SetPickingSeveral(false);
            // View follows the restored selection (earliest selected day).
            var earliest = _selected.Count > 0 ? _selected.Min() : DateTime.Today;
            _anchorDate = earliest;
            _pendingAnchorAdjust = true;
            _baseMonth = new DateTime(earliest.Year, earliest.Month, 1);
            _focusDate = null;
            RenderMonths(force: true);
            if (changed) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public IReadOnlyList<DateTime> GetSelection() => _selected.OrderBy(d => d).ToArray();

        /// <summary>
        /// Clears every selected day and abandons a range-mode anchor still awaiting
        /// its second tap. A no-op (no event) when nothing is selected and no anchor
        /// is pending. Raises SelectionChanged when something actually clears.
        /// </summary>
        public void ClearSelection()
        {
            // Nothing to clear means no re-highlight and no event.
            if (_selected.Count == 0 && _pendingRangeAnchor == null) return;
            _selected.Clear();
            _pendingRangeAnchor = null;
            ApplyHighlight();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        // Paging moves a whole page of visible months at a time.
        private void OnPrevMonths(object sender, RoutedEventArgs e) => PageMonths(-1);
        private void OnNextMonths(object sender, RoutedEventArgs e) => PageMonths(1);

        private void PageMonths(int direction)
        {
            // Before the first layout _cols and _rows are both -1, so the product is 1 and paging
            // moves one month. After layout it moves a full page, for example 6 months on a 3x2
            // grid.
            var count = Math.Max(1, _cols * _rows);
            _baseMonth = _baseMonth.AddMonths(direction * count);
            RenderMonths(force: true);
        }

        private void OnTodayJump(object sender, RoutedEventArgs e)
        {
            _anchorDate = DateTime.Today;
            _pendingAnchorAdjust = true;
            _baseMonth = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Single date mode: Today is a direct pick (single selection), not just a jump.
            // Raise SelectionChanged only when the Today selection was a real change.
            var selectionChanged = SingleDateMode
                && (_selected.Count != 1 || !_selected.Contains(DateTime.Today));
            // Only single date mode changes the selection. Otherwise Today just moves the view and
            // the focus day.
            if (SingleDateMode) { _selected.Clear(); _selected.Add(DateTime.Today); _anchor = DateTime.Today; }
            _focusDate = DateTime.Today;
            RenderMonths(force: true);
            if (selectionChanged) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Selects range mode (true) or days mode; a pending range anchor is
        /// abandoned.</summary>
        internal void SelectRangeMode(bool range)
            => OnModeToggle(range ? RangeModeToggle : DaysModeToggle, new RoutedEventArgs());

        private void OnModeToggle(object sender, RoutedEventArgs e)
        {
            // Captured before _mode changes. Switching between days and range can flip
            // IsPickingSeveral without _pickingSeveral changing.
            var before = IsPickingSeveral;
            _mode = sender == RangeModeToggle ? PickMode.Range : PickMode.Days;
            DaysModeToggle.IsChecked = _mode == PickMode.Days;
            RangeModeToggle.IsChecked = _mode == PickMode.Range;
            // Clearing this does not remove the first tapped day, which stays selected.
            _pendingRangeAnchor = null;  // a half-finished range doesn't carry across modes
            ApplyHighlight();
            if (before != IsPickingSeveral) IsPickingSeveralChanged?.Invoke(this, EventArgs.Empty);
        }

        // ---- Layout ---------------------------------------------------------

        private void OnMonthsHostSizeChanged(object sender, SizeChangedEventArgs e)
        {
            RenderMonths(force: false);
        }

        private void RenderMonths(bool force)
        {
            var availW = MonthsHost.ActualWidth;
            var availH = MonthsHost.ActualHeight;
            // Before layout the host has no size. Nothing renders, and _cols/_rows stay -1 until
            // the first real pass.
            if (availW <= 0 || availH <= 0) return;

            // Fits as many tiles as the width allows, counting one trailing gap so that n tiles
            // need n*TileWidth + (n-1)*TileGap. For example, 700 DIPs gives (700+8)/(214+8) =
            // 3.18, so 3 columns. The result is never below 1, so a too-small host still shows one
            // month.
            var cols = Math.Max(1, (int)((availW + TileGap) / (TileWidth + TileGap)));
            var rows = Math.Max(1, (int)((availH + TileGap) / (TileHeight + TileGap)));
            // A size change that keeps the same column and row count skips the rebuild. Callers
            // that changed content pass force to rebuild anyway.
            if (!force && cols == _cols && rows == _rows) return;
            _cols = cols;
            _rows = rows;

            if (_pendingAnchorAdjust)
            {
                // Only the first render after SetSelection, Today or construction re-anchors the
                // page. Later renders keep the paged _baseMonth, so resizing does not snap back to
                // the anchor.
                _baseMonth = InitialBaseMonth(_anchorDate, cols * rows);
                _pendingAnchorAdjust = false;
            }

            _cells.Clear();
            MonthsHost.Children.Clear();
            // 2*cols-1 columns: even slots hold Auto-sized month tiles, odd slots the
            // 1 DIP divider lines between them; rows alternate the same way.
            var grid = new Grid { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Top };
            int columnCount = cols * 2 - 1, rowCount = rows * 2 - 1;
            for (var ci = 0; ci < columnCount; ci++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = ci % 2 == 0 ? GridLength.Auto : new GridLength(1) });
            for (var ri = 0; ri < rowCount; ri++)
                grid.RowDefinitions.Add(new RowDefinition { Height = ri % 2 == 0 ? GridLength.Auto : new GridLength(1) });
            var divider = CalendarPalette.For(ActualTheme).MinorLine;
            var perPage = cols * rows;
            // A single visible month shows the neighbouring months' leading/trailing days
            // instead of empty cells, and drops its own title.
            var fillAdjacent = perPage == 1;
            for (var i = 0; i < perPage; i++)
            {
                var month = _baseMonth.AddMonths(i);
                var tile = BuildMonthTile(month, fillAdjacent, showTitle: !fillAdjacent);
                Grid.SetColumn(tile, (i % cols) * 2);
                Grid.SetRow(tile, (i / cols) * 2);
                grid.Children.Add(tile);
            }
            // Vertical dividers span every row, including the month-name row.
            for (var dc = 1; dc < columnCount; dc += 2)
            {
                var line = new Border { Width = 1, Background = divider, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Stretch };
                Grid.SetColumn(line, dc);
                Grid.SetRow(line, 0);
                Grid.SetRowSpan(line, rowCount);
                grid.Children.Add(line);
            }
            for (var dr = 1; dr < rowCount; dr += 2)
            {
                var line = new Border { Height = 1, Background = divider, HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Center };
                Grid.SetRow(line, dr);
                Grid.SetColumn(line, 0);
                Grid.SetColumnSpan(line, columnCount);
                grid.Children.Add(line);
            }
            MonthsHost.Children.Add(grid);

            var lastVisible = _baseMonth.AddMonths(perPage - 1);
            // Both ends show the year only when the page crosses a year boundary.
            MonthRangeLabel.Text = perPage == 1
                ? $"{_baseMonth:MMM yyyy}"
                : _baseMonth.Year == lastVisible.Year
                    ? $"{_baseMonth:MMM} – {lastVisible:MMM yyyy}"
                    : $"{_baseMonth:MMM yyyy} – {lastVisible:MMM yyyy}";

            ApplyHighlight();
        }

        // ---- Embedding API --------------------------------------------------

        /// <summary>
        /// One fully visible page row's height in DIPs (header row + spacing + tiles),
        /// or 0 before layout.
        /// </summary>
        public double OneMonthHeight
            => HeaderRow.ActualHeight > 0 ? HeaderRow.ActualHeight + LayoutRoot.RowSpacing + TileHeight : 0;

        /// <summary>
        /// Number of month tiles whose full height lies inside the part of the control
        /// visible in its window; 0 before layout.
        /// </summary>
        internal int VisibleMonthCount
        {
            get
            {
                var root = XamlRoot?.Content;
                if (root == null || MonthsHost.Children.Count == 0) return 0;
                if (MonthsHost.Children[0] is not Grid grid) return 0;
                var band = TransformToVisual(root).TransformBounds(new Rect(0, 0, ActualWidth, ActualHeight));
                // This clips the control's bounds to the window, so parts scrolled or positioned
                // outside the window do not count as visible.
                band.Intersect(new Rect(0, 0, XamlRoot!.Size.Width, XamlRoot.Size.Height));
                var visible = 0;
                // Tiles are added to the grid before the divider lines, so the first cols*rows
                // children are exactly the month tiles.
                foreach (var tile in grid.Children.OfType<FrameworkElement>().Take(_cols * _rows))
                {
                    var r = tile.TransformToVisual(root).TransformBounds(new Rect(0, 0, tile.ActualWidth, tile.ActualHeight));
                    var original = r.Height;
                    r.Intersect(band);
                    // A tile counts only when at least its full height minus 1 DIP survives
                    // clipping to the visible band. The 1 DIP tolerates rounding in the
                    // transforms.
                    if (!r.IsEmpty && original > 0 && r.Height >= original - 1) visible++;
                }
                return visible;
            }
        }

        private FrameworkElement BuildMonthTile(DateTime month, bool fillAdjacent, bool showTitle)
        {
            var culture = CultureInfo.CurrentCulture;
            var stack = new StackPanel { Spacing = 2, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Top };

            if (showTitle)
                stack.Children.Add(new TextBlock
                {
                    Text = month.ToString("MMMM yyyy", culture),
                    FontWeight = FontWeights.SemiBold,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 0, 0, 2)
                });

            var daysGrid = new Grid();
            for (var c = 0; c < 7; c++) daysGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(CellWidth) });
            daysGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(20) });
            for (var r = 0; r < 6; r++) daysGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(CellHeight) });

            // Column headers follow the configured week start from the beginning.
            var names = culture.DateTimeFormat.AbbreviatedDayNames;
            for (var i = 0; i < 7; i++)
            {
                // Maps a column to its weekday, wrapping past Saturday. For example, with a Monday
                // start (1), column 6 gives (1+6)%7 = 0, which is Sunday.
                var dow = (DayOfWeek)(((int)FirstDayOfWeek + i) % 7);
                var header = new TextBlock
                {
                    Text = names[(int)dow].Length >= 2 ? names[(int)dow].Substring(0, 2) : names[(int)dow],
                    FontSize = 11,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                    Foreground = CalendarPalette.For(ActualTheme).SecondaryForeground
                };
                Grid.SetColumn(header, i);
                Grid.SetRow(header, 0);
                daysGrid.Children.Add(header);
            }

            // Six rows of seven cells cover any month. A month can span parts of six weeks when it
            // starts late in the week.
            var gridStart = StartOfWeek(new DateTime(month.Year, month.Month, 1));
            for (var cell = 0; cell < 42; cell++)
            {
                var date = gridStart.AddDays(cell);
                var outOfScope = date.Month != month.Month;
                // Skipped cells leave the slot empty. They are not added to _cells, so
                // highlighting and keyboard focus never touch them.
                if (outOfScope && !fillAdjacent) continue; // empty placeholder cell; grid positions stay
                var el = BuildDayCell(date, outOfScope);
                Grid.SetColumn(el, cell % 7);
                Grid.SetRow(el, 1 + cell / 7); // row 0 is the weekday header
                daysGrid.Children.Add(el);
            }

            stack.Children.Add(daysGrid);

            return new Border
            {
                Child = stack,
                // Gap between the tile and the divider lines.
                Margin = new Thickness(4)
            };
        }

        private Border BuildDayCell(DateTime date, bool outOfScope)
        {
            var weekend = date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday;
            var label = new TextBlock
            {
                Text = date.Day.ToString(CultureInfo.CurrentCulture),
                FontSize = 13,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                Foreground = ForegroundFor(weekend, selected: false, outOfScope)
            };

            var cell = new Border
            {
                Child = label,
                Width = CellWidth,
                Height = CellHeight,
                CornerRadius = new CornerRadius(4),
                // Every cell hit-tests; transparent must still be hittable for the picker.
                Background = new SolidColorBrush(Colors.Transparent),
                Tag = date
            };
            cell.PointerPressed += OnDayPressed;
            _cells.Add((date, cell, outOfScope));
            return cell;
        }

        private void OnDayPressed(object sender, PointerRoutedEventArgs e)
        {
            if (sender is not Border b || b.Tag is not DateTime day) return;
            var modifiers = e.KeyModifiers;
            // Marked handled so the press does not also reach parent handlers.
            e.Handled = true;
            // Pointer focus moves keyboard focus to the day grid without showing the focus ring.
            _focusDate = day.Date;
            // FocusState.Pointer makes OnGridGotFocus leave _keyboardFocused false.
            DayGridFocus.Focus(FocusState.Pointer);
            Pick(day.Date, (modifiers & VirtualKeyModifiers.Control) != 0, (modifiers & VirtualKeyModifiers.Shift) != 0,
                 e.Pointer.PointerDeviceType == PointerDeviceType.Touch);
        }

        /// <summary>Selection logic shared by mouse and keyboard.</summary>
        internal void Pick(DateTime date, bool ctrl, bool shift, bool touch = false)
        {
            if (SingleDateMode)
            {
                // Plain replace: exactly one selected day.
                _selected.Clear();
                _selected.Add(date);
                _anchor = date;
                // The view re-pages only when the picked day lies outside the first visible month.
                // The page then starts at the picked month.
                if (date.Year != _baseMonth.Year || date.Month != _baseMonth.Month)
                {
                    _baseMonth = new DateTime(date.Year, date.Month, 1);
                    RenderMonths(force: true);
                }
                else
                    ApplyHighlight();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                return;
            }
            // One plain non-touch pick in days mode commits the day. Modifier picks,
            // touch taps and range mode fall through to the normal selection rules.
            if (PlainClickCommits && !ctrl && !shift && !touch && _mode == PickMode.Days)
            {
                _selected.Clear();
                _selected.Add(date);
                _anchor = date;
                SetPickingSeveral(false);
                ApplyHighlight();
                SelectionChanged?.Invoke(this, EventArgs.Empty);
                DayCommitted?.Invoke(this, date);
                return;
            }
            // Ctrl, Shift and (with PlainClickCommits in days mode) touch start or continue
            // a multi-selection.
            if (ctrl || shift || (touch && PlainClickCommits && _mode == PickMode.Days))
            {
                // With PlainClickCommits, the first multi-pick starts from an empty selection.
                if (PlainClickCommits && !IsPickingSeveral) { _selected.Clear(); _anchor = null; }
                SetPickingSeveral(true);
            }
            // The order of these branches matters. Shift with an anchor wins over Ctrl, so
            // Ctrl+Shift extends from the anchor and does not toggle. Shift without an anchor
            // falls through to Ctrl, or to the plain rules.
            if (shift && _anchor is { } a)
                AddRange(a, date);          // range from the last-selected day
            else if (ctrl)
            {
                Toggle(date);
                _anchor = date;
            }
            else if (shift && PlainClickCommits)
            {
                // Shift without an anchor starts a fresh selection from this day.
                _selected.Clear();
                _selected.Add(date);
                _anchor = date;
            }
            else if (_mode == PickMode.Range)
            {
                // Two plain taps build one span, in either order; a third starts a new span.
                if (_pendingRangeAnchor is { } first)
                {
                    AddRange(first, date);
                    _pendingRangeAnchor = null;
                    _anchor = date;
                }
                else
                {
                    _selected.Add(date);
                    _pendingRangeAnchor = date;
                    // The first tap is already selected, so a lone tap leaves a one-day selection
                    // until the second tap arrives.
                    _anchor = date;     // Shift can extend a range before its second tap
                }
            }
            else
            {
                Toggle(date);
                _anchor = date;
            }
            ApplyHighlight();
            SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        private void Toggle(DateTime date)
        {
            // Remove reports whether the day was present. A second pick of the same day therefore
            // deselects it.
            if (!_selected.Remove(date)) _selected.Add(date);
        }

        private void AddRange(DateTime a, DateTime b)
        {
            var start = a <= b ? a : b;
            var end = a <= b ? b : a;
            // The range is inclusive of both ends and only adds days. Days already selected inside
            // it stay selected, and nothing is ever removed.
            for (var d = start.Date; d <= end.Date; d = d.AddDays(1)) _selected.Add(d);
        }

        // ---- Highlighting & keyboard nav ------------------------------------

        private void ApplyHighlight()
        {
            // Selected = selection fill; today = outline in the selection colour; keyboard
            // focus = ring. All colours come from the theme palette.
            var p = CalendarPalette.For(ActualTheme);
            var transparent = new SolidColorBrush(Colors.Transparent);
            var adjacentFill = p.OutsideMonthFill;
            foreach (var (date, cell, outOfScope) in _cells)
            {
                var selected = _selected.Contains(date);
                var today = date == DateTime.Today;
                var weekend = date.DayOfWeek == DayOfWeek.Sunday || date.DayOfWeek == DayOfWeek.Saturday;
                // The ring needs both a focus day and real keyboard use. Pointer focus sets the
                // focus day but no ring.
                var focus = _keyboardFocused && _focusDate is { } f && date == f;

                // Selection beats the out-of-month fill. The focus ring beats the today outline on
                // the border.
                cell.Background = selected ? p.SelectionFill : outOfScope ? adjacentFill : transparent;
                cell.BorderBrush = focus ? p.HeaderForeground : today ? p.SelectionFill : transparent;
                cell.BorderThickness = new Thickness(focus ? 2 : today ? 1.5 : 0);

                if (cell.Child is TextBlock label)
                    label.Foreground = ForegroundFor(weekend, selected, outOfScope);
            }
        }

        private Brush ForegroundFor(bool isWeekend, bool selected, bool outOfScope)
        {
            var p = CalendarPalette.For(ActualTheme);
            if (selected) return p.SelectionForeground;
            if (outOfScope) return p.OutsideMonthForeground;
            return isWeekend ? p.WeekendForeground : p.HeaderForeground;
        }

        private DateTime StartOfWeek(DateTime date)
        {
            // Days back to the configured week start, kept in 0..6 by the +7. For example, a
            // Wednesday (3) with a Monday start (1) gives offset 2.
            var offset = ((int)date.DayOfWeek - (int)FirstDayOfWeek + 7) % 7;
            return date.Date.AddDays(-offset);
        }

        // ---- Keyboard navigation & modifier mirroring -----------------------

        private void OnGridGotFocus(object sender, RoutedEventArgs e)
        {
            // Tab INTO the grid shows a ring; mouse-induced focus does not.
            _keyboardFocused = DayGridFocus.FocusState == FocusState.Keyboard;
            // When the remembered focus day is missing or paged out of view, focus lands on the
            // earliest visible selected day, then today if visible, then the first visible month's
            // 1st.
            if (_focusDate is not { } f || !IsVisibleMonth(f))
            {
                var firstSelected = _selected
                    .Where(IsVisibleMonth)
                    .OrderBy(d => d)
                    .ToList();
                _focusDate = firstSelected.Count > 0 ? firstSelected[0]
                    : IsVisibleMonth(DateTime.Today) ? DateTime.Today : _baseMonth;
            }
            ApplyHighlight();
        }

        private void OnGridLostFocus(object sender, RoutedEventArgs e)
        {
            _keyboardFocused = false;
            // Key-up for a modifier released after focus left is never seen here. Resetting on
            // focus loss keeps a stale Ctrl or Shift out of the next Enter.
            _ctrlDown = _shiftDown = false;
            ApplyHighlight();
        }

        private void OnGridKeyUp(object sender, KeyRoutedEventArgs e)
        {
            if (e.Key is VirtualKey.Control or VirtualKey.LeftControl or VirtualKey.RightControl) _ctrlDown = false;
            if (e.Key is VirtualKey.Shift or VirtualKey.LeftShift or VirtualKey.RightShift) _shiftDown = false;
        }

        private void OnGridKeyDown(object sender, KeyRoutedEventArgs e)
        {
            // Modifier keys themselves mirror into the live modifier state.
            if (e.Key is VirtualKey.Control or VirtualKey.LeftControl or VirtualKey.RightControl) { _ctrlDown = true; return; }
            if (e.Key is VirtualKey.Shift or VirtualKey.LeftShift or VirtualKey.RightShift) { _shiftDown = true; return; }

            // When no day has been focused yet, keys act from today.
            var current = _focusDate ?? DateTime.Today;
            DateTime? next = e.Key switch
            {
                VirtualKey.Left => current.AddDays(-1),
                VirtualKey.Right => current.AddDays(1),
                VirtualKey.Up => current.AddDays(-7),
                VirtualKey.Down => current.AddDays(7),
                VirtualKey.PageUp => current.AddMonths(-1),
                VirtualKey.PageDown => current.AddMonths(1),
                VirtualKey.Home => StartOfWeek(current),
                VirtualKey.End => StartOfWeek(current).AddDays(6),
                _ => null
            };

            if (next is { } moved)
            {
                e.Handled = true;
                _keyboardFocused = true;
                _focusDate = moved;

                // Moving off the visible months pages straight to the month that owns the
                // day, placing that month on the edge it came from. One combined render.
                if (!IsVisibleMonth(moved))
                {
                    var span = Math.Max(1, _cols * _rows);
                    var target = new DateTime(moved.Year, moved.Month, 1);
                    // The page is placed so the target month sits on the edge it was entered from.
                    // Moving backwards makes it the first tile. Moving forwards makes it the last:
                    // with 4 visible months and a move into June, the page starts in March.
                    _baseMonth = moved < _baseMonth ? target : target.AddMonths(-(span - 1));
                    RenderMonths(force: true);
                }
                else
                    ApplyHighlight();
            }
            else if (e.Key is VirtualKey.Enter or VirtualKey.Space)
            {
                e.Handled = true;
                _keyboardFocused = true;
                _focusDate = current;
                // Keyboard picks use the mirrored modifier state and are never treated as touch,
                // so PlainClickCommits can commit from Enter.
                Pick(current, _ctrlDown, _shiftDown);
            }
        }

        private bool IsVisibleMonth(DateTime date)
        {
            var span = Math.Max(1, _cols * _rows);
            var month = new DateTime(date.Year, date.Month, 1);
            // True for months from _baseMonth up to, but not including, base plus the page size.
            // Before layout the span is 1.
            return month >= _baseMonth && month < _baseMonth.AddMonths(span);
        }

        // First visible month for a page anchored on the anchor date's month. When more
        // than one month is visible and the anchor falls in its month's first week row,
        // the page starts one month earlier.
        private DateTime InitialBaseMonth(DateTime anchor, int visibleMonths)
        {
            var anchorMonth = new DateTime(anchor.Year, anchor.Month, 1);
            if (visibleMonths > 1)
            {
                // This is the end of the anchor month's first week row in the tile. For example,
                // with a Monday week start and the 1st on a Thursday, the row ends on the 4th, so
                // anchors on the 1st to the 4th open one month earlier.
                var lastRowEnd = StartOfWeek(anchorMonth).AddDays(6);
                if (anchor.Date <= lastRowEnd)
                    return anchorMonth.AddMonths(-1);
            }
            return anchorMonth;
        }
    }
}
