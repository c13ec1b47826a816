/*
 * Renders a scrollable day/time grid: a header row of dates or resource groups, an optional
 * all-day strip, an hour gutter and one timed column per (date, resource) pair. SetData stores
 * every input and calls Render, which clears the previous visual tree and all element lists before
 * building new ones, so each call fully replaces the view. Pointer input on the timed body goes
 * through a transparent overlay to TimeGridInteraction, and the all-day strip uses TapInteraction;
 * both report back by raising this control's events. ApplySelection restyles the blocks Render
 * recorded, and a one-shot layout handler sizes the columns and sets the first scroll position
 * once the viewport is measured.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.UI;
using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Components.Scheduler.Interaction;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;
using static System.Array;

namespace Galtaro.Components.Scheduler.Controls;

internal sealed partial class TimeGridView : UserControl, ISelectionView
{
    /// <summary>
    /// Z-index that lifts the column holding a selected block above its neighbours.
    /// </summary>
    private const int SelectedColumnZ = 5;

    /// <summary>
    /// Above every block and header.
    /// </summary>
    private const int OverlayZ = 1000;

    /// <summary>
    /// Scale factor for selected timed blocks and their red frames: both grow by 6% from the left
    /// edge at mid-height, so the two stay aligned.
    /// </summary>
    private const double SelectionScale = 1.06;

    /// <summary>
    /// Rule marking a shaded window's working edges.
    /// </summary>
    private const double WorkHoursLineThickness = 1.5;

    /// <summary>Diameter of a single-hour marker dot.</summary>
    private const double OverrideDotSize = 7;

    /// <summary>
    /// Taken from SelectionFrame so timed-block frames and all-day frames use the same red.
    /// </summary>
    private static readonly Color SelectionRed = SelectionFrame.SelectionRed;
    /// <summary>
    /// Every event below is raised only from callbacks that Render or BuildAllDayColumns hands to
    /// the interaction helpers and header cells, never directly by the host.
    /// </summary>
    public event EventHandler<AppointmentCreateArgs>? CreateRequested;

    public event EventHandler<EmptySlotSelectedArgs>? EmptySlotClicked;
    public event EventHandler<AppointmentMoveArgs>? MoveRequested;
    public event EventHandler<AppointmentResizeArgs>? ResizeRequested;
    public event EventHandler<AppointmentsMoveArgs>? MoveManyRequested;
    public event EventHandler<AppointmentsResizeArgs>? ResizeManyRequested;
    public event EventHandler<ExternalDropArgs>? ExternalDropRequested;
    public event EventHandler<AppointmentClickArgs>? AppointmentClicked;
    public event EventHandler<AppointmentModel>? AppointmentDoubleClicked;
    public event EventHandler<EmptySlotSelectedArgs>? EmptySlotDoubleClicked;
    public event EventHandler<AppointmentContextRequestedArgs>? AppointmentContextMenuRequested;
    /// <summary>
    /// Raised on every body scroll change, with the vertical offset first.
    /// </summary>
    public event EventHandler<(double Vertical, double Horizontal)>? ScrollOffsetChanged;
    public event EventHandler<ResourceHeaderContextRequestedArgs>? ResourceHeaderContextRequested;
    private IReadOnlyList<DateTime> _dates = Empty<DateTime>();
    private IReadOnlyList<AppointmentModel> _appointments = Empty<AppointmentModel>();
    private IReadOnlyList<ResourceModel> _resources = Empty<ResourceModel>();
    private SchedulerGroupMode _groupMode;
    private bool _hideIdleResources;
    private double _columnMinWidth = 80;
    private TimeSpan _workStart = TimeSpan.FromHours(8);
    private TimeSpan _workEnd = TimeSpan.FromHours(17);
    /// <summary>
    /// Supplies DayHeight and PixelsPerMinute; every vertical position in the grid is minutes from
    /// midnight times PixelsPerMinute.
    /// </summary>
    private TimeIncrementConfig _increment = TimeIncrementConfig.Default;
    private SchedulerPalette _palette = SchedulerPalette.For(ElementTheme.Default);
    private AppointmentTemplating _templating = AppointmentTemplating.None;
    private bool _isReadOnly;

    /// <summary>
    /// Read live by TimeGridInteraction through a getter lambda, so replacing this list changes
    /// what the interaction treats as selected without a rebuild.
    /// </summary>
    private IReadOnlyList<AppointmentModel> _selectedSet = Empty<AppointmentModel>();
    /// <summary>
    /// Restored by the first layout pass after Render once the body can scroll vertically; the
    /// values are clamped to the scrollable extent there.
    /// </summary>
    internal double? PendingVerticalOffset;
    internal double? PendingHorizontalOffset;
    /// <summary>
    /// A pending scroll target; when it resolves, the first layout pass uses it instead of the
    /// offsets above and then clears it.
    /// </summary>
    internal (DateTime Time, object? ResourceId)? PendingScrollTarget;
    /// <summary>
    /// Per-resource working days keyed by (resource id, calendar date), looked up for each resource
    /// column when its shading is planned.
    /// </summary>
    private Dictionary<(object Id, DateTime Date), ResourceWorkDay> _workDays = new();
    private ScrollViewer? _bodyScroll;
    /// <summary>
    /// Columns in display order as built by Render; FindColumn searches this list.
    /// </summary>
    private IReadOnlyList<GridColumn> _columns = Empty<GridColumn>();
    private Canvas? _adornmentLayer;
    private Canvas? _overlay;
    private HoverCard? _hover;
    private TimeGridInteraction? _interaction;
    /// <summary>
    /// Every timed block from the latest Render; ApplySelection reads each block's Tag as its
    /// appointment.
    /// </summary>
    private readonly List<FrameworkElement> _timedBlocks = new();
    /// <summary>
    /// Timed blocks that carry a decoration overlay; Render moves those overlays onto the adornment
    /// canvas.
    /// </summary>
    private readonly List<FrameworkElement> _adornedBlocks = new();
    private readonly List<Border> _selectionShadows = new();
    private readonly List<SelectionFrame> _allDayFrames = new();
    /// <summary>
    /// Header, all-day and body grids; ApplyColumnWidth gives every column definition in each of
    /// them the same width, so the three stay aligned.
    /// </summary>
    private readonly List<Grid> _columnGrids = new();

    public TimeGridView() => InitializeComponent();

    /// <summary>
    /// Stores all inputs and rebuilds the view; the minimum column width is forced to at least 1
    /// and a null selection becomes empty.
    /// </summary>
    internal void SetData(IReadOnlyList<DateTime> dates, IReadOnlyList<AppointmentModel> appointments, IReadOnlyList<ResourceModel> resources, SchedulerGroupMode groupMode, bool hideIdleResources, double columnMinWidth, TimeSpan workDayStart, TimeSpan workDayEnd, TimeIncrementConfig increment, SchedulerPalette palette, bool isReadOnly, AppointmentTemplating templating, IReadOnlyList<AppointmentModel> selected, IReadOnlyList<ResourceWorkDay>? workDays = null)
    {
        _workDays = WorkHoursShading.Index(workDays);
        _dates = dates;
        _appointments = appointments;
        _resources = resources;
        _groupMode = groupMode;
        _hideIdleResources = hideIdleResources;
        _columnMinWidth = Math.Max(1, columnMinWidth);
        _workStart = workDayStart;
        _workEnd = workDayEnd;
        _increment = increment;
        _palette = palette;
        _isReadOnly = isReadOnly;
        _templating = templating;
        _selectedSet = selected ?? Empty<AppointmentModel>();
        Render();
    }

    /// <summary>
    /// Builds a 2x2 root grid: the corner at top left, the header scroller at top right, the hour
    /// gutter at bottom left and the body scroller at bottom right. Only the body scroller takes
    /// user scrolling; the other two follow it through ChangeView.
    /// </summary>
    private void Render()
    {
        Root.Children.Clear();
        Root.RowDefinitions.Clear();
        Root.ColumnDefinitions.Clear();
        _columnGrids.Clear();
        _timedBlocks.Clear();
        _adornedBlocks.Clear();

        _adornmentLayer = null;
        _selectionShadows.Clear();
        _allDayFrames.Clear();
        _hover?.Hide();
        _hover = null;
        _columns = Empty<GridColumn>();

        _bodyScroll = null;

        // With no dates the control stays empty after the clear above.
        if (_dates.Count == 0)
        {
            return;
        }

        DateTime rangeStart = _dates[0].Date;
        // Exclusive end: the day after the last date, so appointments on the last day still
        // overlap the range.
        DateTime rangeEnd = _dates[^1].Date.AddDays(1);

        IReadOnlyList<ResourceModel> resources = _resources;
        if (_hideIdleResources && resources.Count > 0)
        {
            // Drops resources with no appointment overlapping the shown range; if every resource
            // is dropped, the view falls back to ungrouped date columns.
            resources = resources.Where(r => HasEventInRange(r, rangeStart, rangeEnd)).ToList();
        }

        bool grouped = resources.Count > 0;
        List<GridColumn> columns = new();
        if (grouped)
        {
            // ByResource gives resource-major order, other modes give date-major order. For
            // resources A and B over days 1 to 3, ByResource yields A1 A2 A3 B1 B2 B3, while by
            // date it yields A1 B1 A2 B2 A3 B3; the grouped header depends on this order.
            if (_groupMode == SchedulerGroupMode.ByResource)
            {
                foreach (ResourceModel r in resources)
                {
                    foreach (DateTime d in _dates)
                    {
                        columns.Add(new GridColumn(d, r));
                    }
                }
            }
            else
            {
                foreach (DateTime d in _dates)
                {
                    foreach (ResourceModel r in resources)
                    {
                        columns.Add(new GridColumn(d, r));
                    }
                }
            }
        }
        else
        {
            foreach (DateTime d in _dates)
            {
                columns.Add(new GridColumn(d, null));
            }
        }

        _columnCount = columns.Count;
        _columns = columns;
        double dayHeight = _increment.DayHeight;

        Root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        Grid header = grouped
            ? BuildGroupedHeader(columns, resources.Count)
            : BuildDateHeader(columns);
        _columnGrids.Add(header);
        // Null when no banner appointment falls in any column; then the header has one row and the
        // corner shows no label.
        Grid? any = BuildAllDayColumns(columns);

        Grid headerContent = new();
        headerContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        headerContent.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Grid.SetRow(header, 0);
        headerContent.Children.Add(header);
        if (any != null)
        {
            _columnGrids.Add(any);
            Grid.SetRow(any, 1);
            headerContent.Children.Add(any);
        }

        ScrollViewer headerScroll = new()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Hidden,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Enabled,
            VerticalScrollMode = ScrollMode.Disabled,
            Content = headerContent,
        };
        Grid.SetRow(headerScroll, 0);
        Grid.SetColumn(headerScroll, 1);
        Root.Children.Add(headerScroll);

        Border corner = new() { Width = 56, Background = _palette.HeaderBackground, Child = any == null ? null : new TextBlock { Text = "all-day", FontSize = 10, Foreground = _palette.SecondaryForeground, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Bottom, Margin = new Thickness(0, 0, 6, 4) } };
        Grid.SetRow(corner, 0);
        Grid.SetColumn(corner, 0);
        Root.Children.Add(corner);

        ScrollViewer gutterScroll = new()
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Hidden,
            HorizontalScrollMode = ScrollMode.Disabled,
            VerticalScrollMode = ScrollMode.Enabled,
            Content = TimeGridRenderer.BuildHourGutter(_increment, _palette)
        };
        Grid.SetRow(gutterScroll, 1);
        Grid.SetColumn(gutterScroll, 0);
        Root.Children.Add(gutterScroll);

        Grid body = new() { Height = dayHeight };
        for (int i = 0; i < columns.Count; i++)
        {
            // Starts at the minimum width; ApplyColumnWidth widens the columns once the viewport
            // is known.
            body.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(_columnMinWidth) });
        }

        _columnGrids.Add(body);

        // Banner appointments go to the all-day strip and all others to timed columns, using the
        // same test as BuildAllDayColumns so each appointment appears in only one area.
        List<AppointmentModel> nonBanner = _appointments.Where(a => !AllDayBannerRenderer.IsBannerEvent(a)).ToList();
        List<TimeColumn> layoutColumns = new(columns.Count);
        List<IReadOnlyList<EventLayout>> layouts = new(columns.Count);

        for (int i = 0; i < columns.Count; i++)
        {
            GridColumn col = columns[i];
            // 22 pixels expressed in minutes, floored at 15, then passed to the layout. At 1 pixel
            // per minute this gives 22; at 2 pixels per minute, 11 is raised to 15.
            double minMinutes = Math.Max(15, 22 / _increment.PixelsPerMinute);
            IReadOnlyList<EventLayout> layout = EventBlockLayout.Layout(col.Date, FilterForColumn(nonBanner, col), minMinutes);
            layouts.Add(layout);
            layoutColumns.Add(new TimeColumn(i, col.Date, col.Resource?.Id));

            Border cell = BuildColumnCell(col, i == 0, layout);
            Grid.SetColumn(cell, i);
            body.Children.Add(cell);
        }

        // Transparent surface over every column at the top z-index, so every pointer event in the
        // body reaches the interaction first.
        var overlay = new PointerOverlay { Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent) };
        Grid.SetColumn(overlay, 0);
        Grid.SetColumnSpan(overlay, Math.Max(1, columns.Count));
        body.Children.Add(overlay);
        Canvas.SetZIndex(overlay, OverlayZ);
        _overlay = overlay;

        // Canvas for decoration badges, just below the overlay and not hit-testable, so badges
        // never take pointer input from the overlay.
        var layer = new Canvas { IsHitTestVisible = false };

        Grid.SetColumn(layer, 0);
        Grid.SetColumnSpan(layer, Math.Max(1, columns.Count));
        body.Children.Add(layer);
        Canvas.SetZIndex(layer, OverlayZ - 1);
        _adornmentLayer = layer;

        // Filled while the cells above were built, since BuildColumnCell records blocks with
        // decorations.
        if (_adornedBlocks.Count > 0)
        {
            var badgeBlocks = _adornedBlocks.ToList();
            body.LayoutUpdated += (_, _) =>
            {
                foreach (FrameworkElement block in badgeBlocks)
                {
                    if (block.ActualWidth <= 0) continue;
                    if (DecorationFactory.GetOverlay(block) is not FrameworkElement badge) continue;

                    // Moves each badge out of its block's panel onto the shared layer once, so it
                    // can draw above neighbouring columns.
                    if (!ReferenceEquals(badge.Parent, layer))
                    {
                        (badge.Parent as Panel)?.Children.Remove(badge);
                        layer.Children.Add(badge);
                    }
                    if (badge.Width != block.ActualWidth) badge.Width = block.ActualWidth;
                    if (badge.Height != block.ActualHeight) badge.Height = block.ActualHeight;
                    Point p = block.TransformToVisual(layer).TransformPoint(new Point(0, 0));
                    // Writes only when the position drifts by more than half a pixel, so this
                    // handler does not invalidate layout again on every pass.
                    if (Math.Abs(Canvas.GetLeft(badge) - p.X) > 0.5) Canvas.SetLeft(badge, p.X);
                    if (Math.Abs(Canvas.GetTop(badge) - p.Y) > 0.5) Canvas.SetTop(badge, p.Y);
                }
            };
        }

        _hover = new HoverCard(overlay, _palette, _templating);
        // The interaction hit-tests the overlay against layoutColumns and layouts by index, so
        // both lists must stay in column order. IsResizable limits resizing to selected, unlocked
        // appointments.
        _interaction = new TimeGridInteraction(overlay, layoutColumns, layouts, null, _increment, _palette, _isReadOnly,
            a => CreateRequested?.Invoke(this, a),
            a => MoveRequested?.Invoke(this, a),
            a => ResizeRequested?.Invoke(this, a),
            a => ExternalDropRequested?.Invoke(this, a),
            (a, ctrl) => AppointmentClicked?.Invoke(this, new AppointmentClickArgs { Appointment = a, WithCtrl = ctrl }),
            (a, pos) => AppointmentContextMenuRequested?.Invoke(this, new AppointmentContextRequestedArgs { Appointment = a, Position = pos }),
            (a, pt) => _hover?.Show(a, pt),
            IsResizable,
            overlay.SetCursorShape,
            () => _selectedSet,
            a => MoveManyRequested?.Invoke(this, a),
            a => ResizeManyRequested?.Invoke(this, a),
            a => EmptySlotClicked?.Invoke(this, a));

        var bodyScroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollMode = ScrollMode.Enabled,
            VerticalScrollMode = ScrollMode.Enabled,
            ZoomMode = ZoomMode.Disabled,
            Content = body,
        };
        Grid.SetRow(bodyScroll, 1);
        Grid.SetColumn(bodyScroll, 1);
        Root.Children.Add(bodyScroll);
        _hover.Scroll = bodyScroll;
        _bodyScroll = bodyScroll;
        // Keeps the header aligned horizontally and the gutter aligned vertically with the body.
        bodyScroll.ViewChanged += (s, _) =>
        {
            headerScroll.ChangeView(bodyScroll.HorizontalOffset, null, null, disableAnimation: true);
            gutterScroll.ChangeView(null, bodyScroll.VerticalOffset, null, disableAnimation: true);
            ScrollOffsetChanged?.Invoke(this, (bodyScroll.VerticalOffset, bodyScroll.HorizontalOffset));
        };

        // Uses the viewport width when it is known, otherwise the new control width.
        bodyScroll.SizeChanged += (_, e) =>
            ApplyColumnWidth(bodyScroll.ViewportWidth > 0 ? bodyScroll.ViewportWidth : e.NewSize.Width);

        bool widthApplied = false;
        bool scrolledToBusiness = false;
        EventHandler<object>? onLayoutUpdated = null;
        // Runs on each layout pass until two one-time steps are done: applying column widths once
        // the viewport has width, and setting the first scroll position once there is vertical
        // scroll room. Then it detaches itself.
        onLayoutUpdated = (_, _) =>
        {
            if (!widthApplied && bodyScroll.ViewportWidth > 0)
            {
                widthApplied = true;
                ApplyColumnWidth(bodyScroll.ViewportWidth);
            }
            if (!scrolledToBusiness && bodyScroll.ScrollableHeight > 0)
            {
                scrolledToBusiness = true;
                if (PendingScrollTarget is { } target &&
                    TryComputeScrollTo(target.Time, target.ResourceId) is { } fit)
                {
                    PendingScrollTarget = null;
                    bodyScroll.ChangeView(fit.Horizontal, fit.Vertical, null, disableAnimation: true);
                }
                else
                {
                    // Without a saved offset it opens at 420 minutes (07:00); at 1.5 pixels per
                    // minute that is 630 pixels, capped by the scrollable height.
                    double vertical = PendingVerticalOffset is { } v
                        ? Math.Min(v, bodyScroll.ScrollableHeight)
                        : Math.Min(420 * _increment.PixelsPerMinute, bodyScroll.ScrollableHeight);
                    double? horizontal = PendingHorizontalOffset is { } h
                        ? Math.Min(h, bodyScroll.ScrollableWidth)
                        : null;
                    bodyScroll.ChangeView(horizontal, vertical, null, disableAnimation: true);
                }
            }
            if (widthApplied && scrolledToBusiness)
            {
                bodyScroll.LayoutUpdated -= onLayoutUpdated;
            }
        };
        bodyScroll.LayoutUpdated += onLayoutUpdated;

        // The blocks were just recreated, so the current selection must be applied to them again.
        ApplySelection(_selectedSet);
    }

    internal static bool SameAppointment(AppointmentModel a, AppointmentModel? b) => AppointmentIdentity.Same(a, b);

    /// <summary>
    /// Only unlocked appointments that are currently selected can be resized.
    /// </summary>
    private bool IsResizable(AppointmentModel appt) => !appt.IsLocked && _selectedSet.Any(s => SameAppointment(appt, s));

    /// <summary>
    /// Accepts any collection: a list is used as is, another collection is copied to an array, and
    /// null becomes empty. It then clears all previous selection styling before restyling each
    /// block.
    /// </summary>
    public void ApplySelection(IReadOnlyCollection<AppointmentModel> selected)
    {
        _selectedSet = selected as IReadOnlyList<AppointmentModel> ?? selected?.ToArray() ?? Empty<AppointmentModel>();

        SelectionFrame.Apply(_allDayFrames, _selectedSet);

        foreach (Border shadow in _selectionShadows)
        {
            (shadow.Parent as Panel)?.Children.Remove(shadow);
        }
        _selectionShadows.Clear();
        ResetColumnElevation();

        foreach (FrameworkElement block in _timedBlocks)
        {
            AppointmentModel? a = block.Tag as AppointmentModel;
            bool isSelected = a != null && _selectedSet.Any(sel => SameAppointment(a, sel));
            if (isSelected)
            {
                block.RenderTransformOrigin = new Point(0, 0.5);
                block.RenderTransform = new ScaleTransform { ScaleX = SelectionScale, ScaleY = SelectionScale };
                // Z-index 50 puts the block above unselected blocks, and the frame at 51 sits just
                // above it.
                Canvas.SetZIndex(block, SelectedColumnZ + 45);
                RaiseColumn(block);

                // The frame goes into the block's own panel with copied layout properties, so the
                // panel places it exactly over the block.
                if (block.Parent is Panel host)
                {
                    Border shadow = BuildSelectionBorder(block);
                    host.Children.Add(shadow);
                    _selectionShadows.Add(shadow);
                }
            }
            else
            {
                block.RenderTransform = null;
                Canvas.SetZIndex(block, 0);
            }
        }
    }

    /// <summary>
    /// Clears any column raise left by the last selection. Every body child except the overlay and
    /// the adornment layer is a column cell.
    /// </summary>
    private void ResetColumnElevation()
    {
        if (_overlay?.Parent is not Panel panel) return;

        foreach (UIElement column in panel.Children)
        {
            if (!ReferenceEquals(column, _overlay) && !ReferenceEquals(column, _adornmentLayer))
            {
                Canvas.SetZIndex(column, 0);
            }
        }
    }

    private static void RaiseColumn(FrameworkElement block)
    {
        // Walks block, event panel, column grid and cell; the cell is the body child whose z-index
        // lifts the scaled block above the next column.
        if (block.Parent is FrameworkElement { Parent: FrameworkElement { Parent: UIElement column } })
        {
            Canvas.SetZIndex(column, SelectedColumnZ);
        }
    }

    private Border BuildSelectionBorder(FrameworkElement block)
    {
        Border support = new()
        {
            BorderBrush = new SolidColorBrush(SelectionRed),
            BorderThickness = new Thickness(2.5),
            CornerRadius = new CornerRadius(_templating.CornerRadius),
            IsHitTestVisible = false,
            RenderTransformOrigin = new Point(0, 0.5),
            RenderTransform = new ScaleTransform { ScaleX = SelectionScale, ScaleY = SelectionScale },
        };
        CopyColumnLayout(block, support);
        Canvas.SetZIndex(support, 51);
        return support;
    }

    /// <summary>
    /// Copies the DayColumnPanel attached properties, so the target gets the same time span and
    /// side-by-side slot as the source.
    /// </summary>
    private static void CopyColumnLayout(FrameworkElement from, FrameworkElement to)
    {
        DayColumnPanel.SetStartMinutes(to, DayColumnPanel.GetStartMinutes(from));
        DayColumnPanel.SetDurationMinutes(to, DayColumnPanel.GetDurationMinutes(from));
        DayColumnPanel.SetColumnIndex(to, DayColumnPanel.GetColumnIndex(from));
        DayColumnPanel.SetColumnCount(to, DayColumnPanel.GetColumnCount(from));
    }

    /// <summary>
    /// Returns false only when no column has that date. Otherwise it scrolls now if the viewport is
    /// measured, or stores the target for the first layout pass after Render.
    /// </summary>
    internal bool TryScrollTo(DateTime time, object? resourceId)
    {
        if (FindColumn(_columns, time.Date, resourceId) < 0)
        {
            return false;
        }
        if (TryComputeScrollTo(time, resourceId) is { } fit && _bodyScroll is { } bodyScroll)
        {
            bodyScroll.ChangeView(fit.Horizontal, fit.Vertical, null, disableAnimation: true);
        }
        else
        {
            PendingScrollTarget = (time, resourceId);
        }
        return true;
    }

    private (double Horizontal, double Vertical)? TryComputeScrollTo(DateTime time, object? resourceId)
    {
        if (_bodyScroll is not { } bodyScroll ||
            bodyScroll.ViewportWidth <= 0 || bodyScroll.ViewportHeight <= 0)
        {
            return null;
        }
        int column = FindColumn(_columns, time.Date, resourceId);
        if (column < 0)
        {
            return null;
        }
        return ScrollOffsetFor(column, _columnCount, _columnMinWidth, time.TimeOfDay, _increment.PixelsPerMinute,
            bodyScroll.ViewportWidth, bodyScroll.ViewportHeight, bodyScroll.ScrollableWidth, bodyScroll.ScrollableHeight);
    }

    /// <summary>
    /// Returns the column matching both date and resource, or the first column for that date when
    /// no resource is given or none matches; returns -1 when no column has the date.
    /// </summary>
    private static int FindColumn(IReadOnlyList<GridColumn> columns, DateTime date, object? resourceId)
    {
        int firstSameDate = -1;
        for (int i = 0; i < columns.Count; i++)
        {
            if (columns[i].Date.Date != date)
            {
                continue;
            }
            if (resourceId == null || Equals(columns[i].Resource?.Id, resourceId))
            {
                return i;
            }
            if (firstSameDate < 0)
            {
                firstSameDate = i;
            }
        }
        return firstSameDate;
    }

    /// <summary>
    /// Centres the column horizontally and places the time a quarter of the viewport below the top.
    /// With 7 columns, a minimum width of 80 and a 700-pixel viewport, the column width is 100 and
    /// column 5 gives 500 - 300 = 200. At 09:00 with 1 pixel per minute and a 400-pixel-high
    /// viewport, the vertical offset is 540 - 100 = 440. Both are clamped to the scrollable range.
    /// </summary>
    internal static (double Horizontal, double Vertical) ScrollOffsetFor(int columnIndex, int columnCount, double columnMinWidth, TimeSpan timeOfDay, double pixelsPerMinute, double viewportWidth, double viewportHeight, double scrollableWidth, double scrollableHeight)
    {
        // Same width rule as ApplyColumnWidth, so the offset matches the laid-out columns.
        double columnWidth = Math.Max(columnMinWidth, viewportWidth / Math.Max(1, columnCount));
        double horizontal = columnIndex * columnWidth - (viewportWidth - columnWidth) / 2;
        double vertical = timeOfDay.TotalMinutes * pixelsPerMinute - viewportHeight / 4;
        return (
            Math.Clamp(horizontal, 0, Math.Max(0, scrollableWidth)),
        Math.Clamp(vertical, 0, Math.Max(0, scrollableHeight)));
    }

    /// <summary>
    /// Splits the viewport evenly but never below the minimum width. With a 900-pixel viewport and
    /// 5 columns each column gets 180; with 20 columns, 45 is raised to 80 and the body scrolls
    /// horizontally.
    /// </summary>
    private void ApplyColumnWidth(double viewport)
    {
        if (_columnCount <= 0 || viewport <= 0)
        {
            return;
        }
        double width = Math.Max(_columnMinWidth, viewport / _columnCount);
        foreach (Grid grid in _columnGrids)
        {
            foreach (ColumnDefinition cd in grid.ColumnDefinitions)
            {
                cd.Width = new GridLength(width);
            }
        }
    }

    /// <summary>
    /// Set by Render and used by the width and scroll-offset math.
    /// </summary>
    private int _columnCount;

    /// <summary>
    /// Half-open overlap: an appointment ending exactly at rangeStart does not count.
    /// </summary>
    private bool HasEventInRange(ResourceModel r, DateTime rangeStart, DateTime rangeEnd) =>
        _appointments.Any(a => a.ResourceIds.Any(id => Equals(id, r.Id)) && a.End > rangeStart && a.Start < rangeEnd);

    /// <summary>
    /// An ungrouped column takes every appointment overlapping its day; a resource column also
    /// requires the resource's id among the appointment's ResourceIds.
    /// </summary>
    private static IEnumerable<AppointmentModel> FilterForColumn(IReadOnlyList<AppointmentModel> nonBanner, GridColumn col)
    {
        DateTime dayStart = col.Date.Date, dayEnd = dayStart.AddDays(1);
        return nonBanner.Where(a =>
            (col.Resource == null || a.ResourceIds.Any(id => Equals(id, col.Resource.Id))) && a.End > dayStart && a.Start < dayEnd);
    }

    private Grid BuildDateHeader(IReadOnlyList<GridColumn> columns)
    {
        // A one-column view uses the full weekday and month-day label instead of the short weekday
        // and day number.
        bool single = columns.Count == 1;
        Grid grid = new() { Background = _palette.HeaderBackground };
        for (int i = 0; i < columns.Count; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(_columnMinWidth) });
        }
        for (int i = 0; i < columns.Count; i++)
        {
            DateTime date = columns[i].Date;
            bool isToday = date.Date == DateTime.Today;
            Brush day = isToday ? _palette.AccentForeground : _palette.HeaderForeground;
            StackPanel content = new() { Padding = new Thickness(0, 6, 0, 6) };
            content.Children.Add(new TextBlock
            {
                Text = date.ToString(single ? "dddd" : "ddd", System.Globalization.CultureInfo.CurrentCulture),
                FontSize = 12,
                Foreground = isToday ? _palette.AccentForeground : _palette.SecondaryForeground,
                HorizontalAlignment = HorizontalAlignment.Center
            });

            content.Children.Add(new TextBlock
            {
                // On a single-day view the number alone is ambiguous, so spell the day out.
                Text = single ? date.ToString("MMMM d", System.Globalization.CultureInfo.CurrentCulture) : date.Day.ToString(),
                FontSize = single ? 15 : 18,
                FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                Foreground = day,
                HorizontalAlignment = HorizontalAlignment.Center
            });
            Border border = new()
            {
                BorderBrush = _palette.MajorLine,
                BorderThickness = new Thickness(i == 0 ? 0 : 1, 0, 0, 1),
                Child = content
            };
            Grid.SetColumn(border, i);
            grid.Children.Add(border);
        }
        return grid;
    }

    /// <summary>
    /// Builds two header rows. The top row has one cell per group spanning its members, and the
    /// bottom row has one cell per column.
    /// </summary>
    private Grid BuildGroupedHeader(IReadOnlyList<GridColumn> columns, int resourceCount)
    {
        bool byResource = _groupMode == SchedulerGroupMode.ByResource;
        // The group span: the number of dates when grouping by resource, otherwise the number of
        // resources. With 3 dates and 2 resources, ByResource gives two top cells spanning 3
        // columns each, and date grouping gives three top cells spanning 2 each.
        int dateCount = byResource ? _dates.Count : resourceCount;
        Grid grid = new() { Background = _palette.HeaderBackground };
        for (int i = 0; i < columns.Count; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(_columnMinWidth) });
        }
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        if (dateCount > 0)
        {
            int index = 0;
            while (index < columns.Count)
            {
                GridColumn col = columns[index];
                // Grouped headers exist only when resources are present, so Resource is set for
                // every column here.
                string label = byResource ? col.Resource!.Name : col.Date.ToString("ddd, MMM d", System.Globalization.CultureInfo.CurrentCulture);

                // The accent marks today's group header when the groups are dates,
                // where each group spans several (date, resource) columns.
                bool isToday = !byResource && col.Date.Date == DateTime.Today;
                Border cell = new()
                {
                    BorderBrush = _palette.MajorLine,
                    BorderThickness = new Thickness(index == 0 ? 0 : 1, 0, 0, 1),
                    Child = new TextBlock
                    {
                        Text = label,
                        FontSize = 13,
                        FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
                        Foreground = isToday ? _palette.AccentForeground : _palette.HeaderForeground,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        TextTrimming = TextTrimming.CharacterEllipsis,
                        Margin = new Thickness(4, 4, 4, 4)
                    }
                };
                if (byResource)
                {
                    // The group cell reports a date only when the group covers a single day.
                    AttachHeaderContext(cell, col.Resource!.Id, dateCount == 1 ? col.Date.Date : null);
                }
                Grid.SetRow(cell, 0);
                Grid.SetColumn(cell, index);
                Grid.SetColumnSpan(cell, dateCount);
                grid.Children.Add(cell);
                // Steps to the first column of the next group, which matches the order Render
                // built.
                index += dateCount;
            }
        }

        for (int i = 0; i < columns.Count; i++)
        {
            GridColumn col = columns[i];
            // True on the first column of each group, which gets the stronger divider line.
            bool minor = dateCount > 0 && i % dateCount == 0;
            string label = byResource ? col.Date.ToString("ddd d", System.Globalization.CultureInfo.CurrentCulture) : col.Resource!.Name;
            bool isToday = byResource && col.Date.Date == DateTime.Today;
            Border cell = new()
            {
                BorderBrush = minor ? _palette.MajorLine : _palette.MinorLine,
                BorderThickness = new Thickness(i == 0 ? 0 : 1, 0, 0, 1),
                Child = new TextBlock
                {
                    Text = label,
                    FontSize = 11,
                    Foreground = isToday ? _palette.AccentForeground : _palette.SecondaryForeground,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                    Margin = new Thickness(2, 3, 2, 3)
                }
            };
            AttachHeaderContext(cell, col.Resource!.Id, col.Date.Date);
            Grid.SetRow(cell, 1);
            Grid.SetColumn(cell, i);
            grid.Children.Add(cell);
        }
        return grid;
    }

    /// <summary>
    /// The transparent background makes the whole cell hit-testable, so a right tap on its empty
    /// area still raises the event. The position is relative to the window content and is null when
    /// the cell has no XamlRoot.
    /// </summary>
    private void AttachHeaderContext(Border cell, object resourceId, DateTime? date)
    {
        cell.Background ??= new SolidColorBrush(Microsoft.UI.Colors.Transparent);
        cell.RightTapped += (_, e) =>
        {
            e.Handled = true;
            UIElement? overlay = cell.XamlRoot?.Content;
            Point? pos = overlay != null ? e.GetPosition(overlay) : null;
            ResourceHeaderContextRequested?.Invoke(this,
                new ResourceHeaderContextRequestedArgs { ResourceId = resourceId, Date = date, Position = pos });
        };
    }

    /// <summary>
    /// Builds one stacked chip list per column for banner appointments, using the same date and
    /// resource filter as the timed columns.
    /// </summary>
    private Grid? BuildAllDayColumns(IReadOnlyList<GridColumn> columns)
    {
        List<AppointmentModel> allDay = _appointments.Where(AllDayBannerRenderer.IsBannerEvent).ToList();
        if (allDay.Count == 0)
        {
            return null;
        }
        TapInteraction tap = new()
        {
            Click = (a, ctrl) => AppointmentClicked?.Invoke(this, new AppointmentClickArgs { Appointment = a, WithCtrl = ctrl }),
            DoubleClick = a => AppointmentDoubleClicked?.Invoke(this, a),
            Context = (a, pos) => AppointmentContextMenuRequested?.Invoke(this, new AppointmentContextRequestedArgs { Appointment = a, Position = pos }),
            EmptyClick = _isReadOnly ? null : e => EmptySlotClicked?.Invoke(this, e),
            EmptyDoubleClick = _isReadOnly ? null : e => EmptySlotDoubleClicked?.Invoke(this, e),
        };
        // Caps the strip at 76 pixels no matter how many chips a day has.
        Grid grid = new() { MaxHeight = 76 };
        for (int i = 0; i < columns.Count; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(_columnMinWidth) });
        }
        bool any = false;
        for (int i = 0; i < columns.Count; i++)
        {
            GridColumn col = columns[i];
            DateTime dayStart = col.Date.Date, dayEnd = dayStart.AddDays(1);
            List<AppointmentModel> dayItems = allDay.Where(a =>
                (col.Resource == null || a.ResourceIds.Any(id => Equals(id, col.Resource.Id))) &&
                a.End > dayStart && a.Start < dayEnd).ToList();
            StackPanel stack = new() { Spacing = 1, Padding = new Thickness(2) };
            foreach (AppointmentModel a in dayItems)
            {
                any = true;
                // Recorded so ApplySelection can frame selected all-day chips.
                SelectionFrame frame = new(EventBlockFactory.CreateChip(a, _palette, _templating, showTime: false), a, 3);
                tap.AttachAppointment(frame, a);
                _allDayFrames.Add(frame);
                stack.Children.Add(frame);
            }
            Border panel = new()
            {
                BorderBrush = _palette.MinorLine,
                BorderThickness = new Thickness(i == 0 ? 0 : 1, 0, 0, 1),
                Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                Child = stack
            };
            // The transparent panel background lets a click anywhere in the day cell reach the
            // empty-day handler.
            tap.AttachEmptyDay(panel, col.Date, col.Resource?.Id);
            Grid.SetColumn(panel, i);
            grid.Children.Add(panel);
        }
        // The grid is dropped when no column received a chip, even if banner appointments exist
        // outside every column.
        return any ? grid : null;
    }

    /// <summary>
    /// Stacks layers in paint order: off-hours shading, the today highlight, gridlines, work-hour
    /// edge lines, single-hour dots, then the event panel on top.
    /// </summary>
    private Border BuildColumnCell(GridColumn col, bool isFirst, IReadOnlyList<EventLayout> layout)
    {
        Grid column = new();

        // A resource column looks up that resource's working day for the date; an ungrouped column
        // passes null, and the view-wide work hours are passed in both cases.
        WorkHoursShading.Plan shade = WorkHoursShading.For(
            col.Resource is { } staff
                ? _workDays.GetValueOrDefault((staff.Id!, col.Date.Date))
                : null,
            _workStart, _workEnd);
        double pixelsPerMinute = _increment.PixelsPerMinute;
        foreach ((double start, double end) in shade.Shaded)
        {
            column.Children.Add(new Border
            {
                Background = _palette.OffHoursBackground,
                VerticalAlignment = VerticalAlignment.Top,
                Height = (end - start) * pixelsPerMinute,
                Margin = new Thickness(0, start * pixelsPerMinute, 0, 0)
            });
        }
        if (col.Date.Date == DateTime.Today)
        {
            column.Children.Add(new Border { Background = _palette.TodayHighlight });
        }
        column.Children.Add(TimeGridRenderer.BuildGridlines(_increment, _palette));

        foreach (double edge in shade.Lines)
        {
            column.Children.Add(new Border
            {
                Background = _palette.WorkHoursLine,
                VerticalAlignment = VerticalAlignment.Top,
                Height = WorkHoursLineThickness,
                Margin = new Thickness(0, edge * pixelsPerMinute - WorkHoursLineThickness / 2, 0, 0),
                IsHitTestVisible = false
            });
        }

        foreach (double dot in shade.Dots)
        {
            column.Children.Add(new Microsoft.UI.Xaml.Shapes.Ellipse
            {
                Width = OverrideDotSize,
                Height = OverrideDotSize,
                Fill = _palette.WorkHoursLine,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, dot * pixelsPerMinute - OverrideDotSize / 2, 0, 0),
                IsHitTestVisible = false,
            });
        }

        // The panel positions each block from its start, duration, slot index and slot count.
        DayColumnPanel body = new() { Increment = _increment };
        foreach (EventLayout seg in layout)
        {
            FrameworkElement block = EventBlockFactory.CreateTimed(seg.Appointment, _palette, _templating);
            DayColumnPanel.SetStartMinutes(block, seg.StartMinutes);
            DayColumnPanel.SetDurationMinutes(block, seg.EndMinutes - seg.StartMinutes);
            DayColumnPanel.SetColumnIndex(block, seg.ColumnIndex);
            DayColumnPanel.SetColumnCount(block, seg.ColumnCount);
            body.Children.Add(block);
            _timedBlocks.Add(block);
            // Only blocks with a decoration overlay join the list that drives the badge layer.
            if (DecorationFactory.GetOverlay(block) != null)
            {
                _adornedBlocks.Add(block);
            }
        }

        column.Children.Add(body);
        return new Border
        {
            BorderBrush = _palette.MajorLine,
            BorderThickness = new Thickness(isFirst ? 0 : 1, 0, 0, 0),
            Child = column
        };
    }

    /// <summary>
    /// Resource is null in ungrouped views.
    /// </summary>
    private readonly record struct GridColumn(DateTime Date, ResourceModel? Resource);
}
