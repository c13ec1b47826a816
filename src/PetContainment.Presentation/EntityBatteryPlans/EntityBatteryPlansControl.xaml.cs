/*
 * Code-behind for a plan list with shipment editing. It turns UI events (filter, sort, header
 * edit/save/cancel, renewal choice, shipment edits) into calls on the model exposed by the view
 * model, and skips those calls while no model is set. A canvas overlay carries drawn links between
 * plan rows. Committed renewal links use the pet's colour. Red proposed links join a plan no row
 * names as its renewal to the nearest earlier plan of the same pet, with a button that creates the
 * link. Links are drawn only in the wide layout and only between rows whose containers are
 * realized. Schedule cells open a flyout of year stepping and quick date picks, and each date
 * change reports pending shipment edits unless _suppressDirty is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;

namespace PetContainment.Presentation.EntityBatteryPlans;

public sealed partial class EntityBatteryPlansControl : UserControl
{
    // ---- Responsive layout ----
    // Below this width the control uses its narrow layout and no renewal links are drawn.
    private const double NarrowThreshold = 1240;
    private ICurrentEntityService _entityService;
    /// <summary>
    /// GetForCurrentThread is evaluated during construction, so this holds the queue of the thread
    /// that builds the control.
    /// </summary>
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();

    /// <summary>
    /// Source of Model; while this is null, every handler that reaches the model does nothing.
    /// </summary>
    private EntityBatteryPlansViewModel _vm;
    /// <summary>
    /// When true, MarkShipmentsDirty drops change notifications instead of forwarding them to the
    /// model.
    /// </summary>
    private bool _suppressDirty;
    /// <summary>
    /// Set by InvalidateLinks to record that the drawn overlay no longer matches row positions.
    /// </summary>
    private bool _linksDirty;

    // path data for the renewal-link glyph; parsed and tinted at draw time.
    private const string LinkPathData = "M12.983 6.94l-0.938 0.938-0.707-0.707 0.938-0.938c0.975-0.975 0.975-2.561 0-3.535s-2.561-0.975-3.535 0l-2.987 2.988c-0.975 0.975-0.975 2.561 0 3.535s2.561 0.975 3.535 0l0.707 0.707c-0.683 0.683-1.578 1.023-2.475 1.023s-1.792-0.341-2.474-1.023c-1.364-1.364-1.364-3.585 0-4.949l2.987-2.987c1.365-1.365 3.584-1.365 4.949 0 1.365 1.363 1.365 3.584 0 4.948zM6.042 8.034l-0.13 0.129 0.705 0.709 0.131-0.13c0.975-0.975 2.561-0.975 3.535 0s0.975 2.561 0 3.535l-3.023 3.025c-0.975 0.975-2.561 0.975-3.535 0s-0.975-2.561 0-3.535l1.058-1.059-0.707-0.707-1.058 1.059c-1.364 1.364-1.364 3.585 0 4.949 0.683 0.683 1.578 1.023 2.475 1.023s1.792-0.341 2.475-1.023l3.023-3.024c1.364-1.364 1.364-3.585 0-4.949-1.366-1.367-3.586-1.364-4.949-0.002z";

    // gap from the surplus end's cell edge to the overlay dot — keeps the renewal/creation endpoint dots clear of the ID digits.
    private const double IdEndpointOffset = 8;

    // the view model's model; null until the view model is set.
    private EntityBatteryPlansModel Model => _vm?.Model;

    public EntityBatteryPlansControl()
    {
        // Must run before any handler, since the handlers read named elements such as
        // FilterSegmented, PlansList and LinkOverlay.
        this.InitializeComponent();
        Loaded += OnLoaded;
    }

    private void OnControlSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // switch the model between narrow and wide layouts, then redraw the links.
        Model?.SetIsNarrowAsync(e.NewSize.Width < NarrowThreshold);
        // Resizing moves row cells, so previously drawn link endpoints are stale either way.
        InvalidateLinks();
    }

    private async void Filter_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (Model is null)
        {
            return;
        }

        // Index 1 is Inactive and 2 is All; 0, and any other index (including -1 with nothing
        // selected), falls back to Active.
        var filter = FilterSegmented.SelectedIndex switch
        {
            1 => PlanFilter.Inactive,
            2 => PlanFilter.All,
            _ => PlanFilter.Active,
        };
        await Model.SetFilterAsync(filter);
    }

    private async void Sort_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (Model is null)
        {
            return;
        }

        // Only index 1 selects Pet; every other index, including -1, sorts by start date.
        var sort = SortSegmented.SelectedIndex == 1 ? PlanSort.Pet : PlanSort.StartDate;
        await Model.SetSortAsync(sort);
    }

    private async void Edit_Click(object sender, RoutedEventArgs e)
    {
        // The button's Tag carries the row it belongs to; a sender without a BatteryPlanRow tag is
        // ignored.
        if (Model is not null && (sender as FrameworkElement)?.Tag is BatteryPlanRow row)
        {
            await Model.BeginEditAsync(row);
        }
    }

    private async void Save_Click(object sender, System.EventArgs e)
    {
        if (Model is not null && (sender as FrameworkElement)?.Tag is BatteryPlanRow row)
        {
            await Model.SaveHeaderAsync(row);
        }
    }

    private async void Cancel_Click(object sender, System.EventArgs e)
    {
        if (Model is not null && (sender as FrameworkElement)?.Tag is BatteryPlanRow row)
        {
            await Model.CancelEditAsync(row);
        }
    }

    private void RenewedBy_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // an unavailable candidate can't be picked — the previously selected candidate is restored.
        if (sender is not ComboBox combo || combo.SelectedItem is not RenewCandidate { IsAvailable: false })
        {
            return;
        }

        // RemovedItems holds the selection being replaced; it is empty when nothing was selected
        // before, which leads to the fallback.
        var prior = e.RemovedItems.Count > 0 ? e.RemovedItems[0] as RenewCandidate : null;
        // Setting SelectedItem raises SelectionChanged again, and that call returns at the guard
        // unless the restored item is itself unavailable. If ItemsSource is not a RenewCandidate
        // sequence, the empty collection yields null and the selection is cleared.
        combo.SelectedItem = prior ?? (combo.ItemsSource as IEnumerable<RenewCandidate> ?? [])
            .FirstOrDefault(c => c.PlanId == 0); // "no renewal plan" fallback (PlanId = 0)
    }

    private async void ShipmentsSave_Click(object sender, System.EventArgs e)
    {
        if (Model is not null)
        {
            await Model.SaveShipmentsAsync();
        }
    }

    private async void ShipmentsCancel_Click(object sender, System.EventArgs e)
    {
        if (Model is not null)
        {
            await Model.CancelShipmentsAsync();
        }
    }

    // mark the renewal-link overlay for redraw and request a fresh arrange pass.
    private void InvalidateLinks()
    {
        _linksDirty = true;
        // Null-conditional because this can run from SizeChanged; InvalidateArrange only schedules
        // a new layout pass of the list.
        PlansList?.InvalidateArrange();
    }

    /// <summary>
    /// Rebuilds the overlay from scratch on each call: clear, then a pass for committed links, then
    /// a pass for proposed links.
    /// </summary>
    private void RedrawLinks()
    {
        if (LinkOverlay is null || PlansList is null)
        {
            return;
        }

        // Clearing comes before the width check, so switching to the narrow layout leaves an empty
        // overlay rather than stale links.
        LinkOverlay.Children.Clear();

        const double m = NarrowThreshold;
        if (ActualWidth < m)
        {
            return;
        }

        if (PlansList.ItemsSource is not IEnumerable<BatteryPlanRow> rows)
        {
            return;
        }

        // The rows are enumerated several times below, so a non-list source is materialized once.
        var list = rows as IList<BatteryPlanRow> ?? rows.ToList();
        // Plans are looked up by Id; with duplicate Ids the last row wins.
        var byId = new Dictionary<int, BatteryPlanRow>();
        foreach (var r in list)
        {
            byId[r.Id] = r;
        }

        // The list's top and bottom in overlay coordinates bound InList, which allows 2 px of
        // slack on each side.
        var listTopInOverlay = PlansList.TransformToVisual(LinkOverlay).TransformPoint(new Point(0, 0)).Y;
        var listBottomInOverlay = listTopInOverlay + PlansList.ActualHeight;

        // skip links whose endpoints lie outside the list's visible area
        bool InList(Point csp) => csp.Y >= listTopInOverlay - 2 && csp.Y <= listBottomInOverlay + 2;

        // committed renewal links (parent → renewal plan)
        foreach (var r in list)
        {
            // The renewal plan must also be in the current rows; a filter that hides it means no
            // link is drawn.
            if (r.RenewedByPlanId > 0 && byId.TryGetValue(r.RenewedByPlanId, out var renewer))
            {
                // ContainerFromItem gives no ListViewItem for rows not realized by the
                // virtualizing list, so links only join rows that currently have containers.
                if (PlansList.ContainerFromItem(r) is ListViewItem containerR && PlansList.ContainerFromItem(renewer) is ListViewItem container)
                {
                    // the path runs from the parent's renew cell to just right of the renewer's ID cell.
                    var start = FindByTag(containerR, "RenewCell");
                    var idTarget = FindByTag(container, "IdCell");
                    if (start is null || idTarget is null)
                    {
                        continue;
                    }

                    var color = new SolidColorBrush(r.PetColor);
                    // The start point is the left edge of the renew cell at half its height; the
                    // end is 8 px past the right edge of the ID cell at half its height.
                    var startInOverlay = start.TransformToVisual(LinkOverlay).TransformPoint(new Point(0, start.ActualHeight / 2));
                    var endInOverlay = idTarget.TransformToVisual(LinkOverlay).TransformPoint(new Point(idTarget.ActualWidth + 8, idTarget.ActualHeight / 2));
                    if (!InList(startInOverlay) || !InList(endInOverlay))
                    {
                        continue;
                    }

                    // Both control points sit at midY, so the curve leaves the start vertically,
                    // crosses horizontally and enters the end vertically. Example: start (600,100)
                    // and end (100,300) give midY 200 with controls (600,200) and (100,200).
                    var midY = (startInOverlay.Y + endInOverlay.Y) / 2;
                    var mid = new Point((startInOverlay.X + endInOverlay.X) / 2, midY);

                    var figure = new PathFigure { StartPoint = startInOverlay };
                    figure.Segments.Add(new BezierSegment
                    {
                        Point1 = new Point(startInOverlay.X, midY),
                        Point2 = new Point(endInOverlay.X, midY),
                        Point3 = endInOverlay
                    });
                    var geom = new PathGeometry { Figures = { figure } };

                    // Semi-transparent and not hit-testable, so pointer input passes through the
                    // curve to the rows beneath.
                    LinkOverlay.Children.Add(new Microsoft.UI.Xaml.Shapes.Path { Stroke = color, StrokeThickness = 2, Data = geom, Opacity = .55, IsHitTestVisible = false });
                    AddEndDot(color, startInOverlay, 4);
                    AddEndDot(color, endInOverlay, 4);
                    // With these control points the cubic at t = 0.5 equals the chord midpoint,
                    // since (y0 + 3m + 3m + y3)/8 = m for m = (y0 + y3)/2. The icon therefore sits
                    // on the curve itself.
                    PlaceCentered(BuildLinkIcon(color), mid);
                }
            }
        }

        // proposed renewal links for surplus rows (rows that don't renew another plan)
        var parentIds = new HashSet<int>();
        // Collects every plan Id that some row names as its renewal; those rows are already
        // renewals and get no proposal.
        foreach (var r in list)
        {
            if (r.RenewedByPlanId > 0)
            {
                parentIds.Add(r.RenewedByPlanId);
            }
        }

        var buildBrush = new SolidColorBrush(Colors.Red);
        var seenPairs = new HashSet<int>();
        foreach (var surplus in list)
        {
            if (parentIds.Contains(surplus.Id))
            {
                continue;
            }

            // pair each surplus plan with its nearest preceding plan of the same pet.
            BatteryPlanRow parent = null;
            // Picks the latest StartDate strictly before the surplus row's for the same pet. With
            // equal StartDates the first candidate in list order is kept, because the comparison
            // is strict.
            foreach (var candidate in list)
            {
                if (candidate.Id == surplus.Id || candidate.PetId != surplus.PetId || candidate.StartDate >= surplus.StartDate)
                {
                    continue;
                }

                if (parent is null || candidate.StartDate > parent.StartDate)
                {
                    parent = candidate;
                }
            }
            // No proposal is made when the parent already has a renewal. seenPairs gives each
            // parent at most one proposal, for the first surplus row in list order. Example:
            // same-pet plans A, B and C in start order with no links propose A→B and B→C; a second
            // row sharing B's StartDate would also pick A and be skipped.
            if (parent is null || parent.RenewedByPlanId != 0 || !seenPairs.Add(parent.Id))
            {
                continue;
            }

            if (PlansList.ContainerFromItem(parent) is not ListViewItem parentContainer)
            {
                continue;
            }

            if (PlansList.ContainerFromItem(surplus) is not ListViewItem surplusContainer)
            {
                continue;
            }

            // endCell belongs to the parent and startCell to the surplus row, so the curve
            // geometry matches that of committed links.
            var endCell = FindByTag(parentContainer, "RenewCell");
            var startCell = FindByTag(surplusContainer, "IdCell");
            if (endCell is null || startCell is null)
            {
                continue;
            }

            // the surplus end sits just right of its ID cell, where committed links anchor too
            var start = endCell.TransformToVisual(LinkOverlay).TransformPoint(new Point(0, endCell.ActualHeight / 2));
            var end = startCell.TransformToVisual(LinkOverlay).TransformPoint(new Point(startCell.ActualWidth + 8, startCell.ActualHeight / 2));
            if (!InList(start) || !InList(end))
            {
                continue;
            }

            var midY = (start.Y + end.Y) / 2;
            var mid = new Point((start.X + end.X) / 2, midY);

            // Drawn red and more opaque (0.85) than committed links, to set proposals apart.
            LinkOverlay.Children.Add(new Microsoft.UI.Xaml.Shapes.Path
            {
                Stroke = buildBrush,
                StrokeThickness = 2,
                Data = new PathGeometry
                {
                    Figures =
                    {
                        new PathFigure
                        {
                            StartPoint = start,
                            Segments = { new BezierSegment { Point1 = new Point(start.X, midY), Point2 = new Point(end.X, midY), Point3 = end } }
                        }
                    }
                },
                Opacity = .85,
                IsHitTestVisible = false
            });
            AddEndDot(buildBrush, start, 4);
            AddEndDot(buildBrush, end, 4);
            // Unlike the decorations, this button stays hit-testable so it can be clicked over the
            // curve.
            PlaceCentered(BuildCreateLinkButton(parent, surplus), mid);
        }
    }

    // link glyph, mirrored horizontally.
    private static Microsoft.UI.Xaml.Shapes.Path BuildLinkIcon(Brush fill) => new()
    {
        Data = (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry), LinkPathData),
        Fill = fill,
        Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
        Width = 14, Height = 14,
        Opacity = .85,
        IsHitTestVisible = false,
        RenderTransformOrigin = new Point(0.5, 0.5),
        RenderTransform = new ScaleTransform { ScaleX = -1 }
    };

    // small icon button shown over the proposed-renewal link's midpoint; clicking creates the link.
    private Button BuildCreateLinkButton(BatteryPlanRow plan, BatteryPlanRow renewer)
    {
        var btn = new Button
        {
            Padding = new Thickness(6, 2, 6, 2),
            MinWidth = 0,
            MinHeight = 0,
            Content = new FontIcon { Glyph = "\uE710", FontFamily = new FontFamily("ms-appx:///Uno.Fonts.Fluent/Fonts/uno-fluentui-assets.ttf"), FontSize = 11 },
        };
        // The tooltip names both plan Ids in link direction, parent first.
        ToolTipService.SetToolTip(btn, $"Create renewal link: #{plan.Id} → #{renewer.Id}");
        // plan and renewer are captured from this drawing pass, while Model is read only at click
        // time.
        btn.Click += (_, _) => Model?.CreateRenewalLinkAsync(plan, renewer.Id);
        return btn;
    }

    private void PlaceCentered(FrameworkElement element, Point center)
    {
        // Measuring with unbounded space fills DesiredSize before placement. A 14×14 icon centred
        // at (300,200) gets Left 293 and Top 193.
        element.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
        Canvas.SetLeft(element, center.X - element.DesiredSize.Width / 2);
        Canvas.SetTop(element, center.Y - element.DesiredSize.Height / 2);
        LinkOverlay.Children.Add(element);
    }

    private void AddEndDot(Brush fill, Point at, double radius)
    {
        // The diameter is twice the radius; radius 4 gives an 8×8 dot whose top-left corner is 4
        // px up and left of the point.
        var dot = new Microsoft.UI.Xaml.Shapes.Ellipse { Width = radius * 2, Height = radius * 2, Fill = fill, Opacity = .7, IsHitTestVisible = false };
        Canvas.SetLeft(dot, at.X - radius);
        Canvas.SetTop(dot, at.Y - radius);
        LinkOverlay.Children.Add(dot);
    }

    private static FrameworkElement FindByTag(DependencyObject root, string tag)
    {
        // Depth-first, preorder search that returns the first element whose Tag is exactly the
        // given string, or null. Non-string tags never match.
        for (int i = 0, n = VisualTreeHelper.GetChildrenCount(root); i < n; i++)
        {
            var child = VisualTreeHelper.GetChild(root, i);
            if (child is FrameworkElement fe && fe.Tag as string == tag)
            {
                return fe;
            }
            // descend regardless — ancestors (border/scroll/panel chrome) don't carry the tag
            if (FindByTag(child, tag) is { } deeper)
            {
                return deeper;
            }
        }
        return null;
    }

    #region shipments

    /// <summary>
    /// Any combo change in the shipments area counts as a pending edit.
    /// </summary>
    private void OnShipmentComboChanged(object sender, SelectionChangedEventArgs e) => MarkShipmentsDirty();

    private void OnShipmentDateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args) => MarkShipmentsDirty();

    /// <summary>
    /// Single arrows move one month back or forward without cascade; the double arrows pass
    /// cascade: true to the model.
    /// </summary>
    private async void ShipmentSingleBack_Click(object sender, RoutedEventArgs e) => await ShiftShipment(sender, -1, cascade: false);
    private async void ShipmentSingleForward_Click(object sender, RoutedEventArgs e) => await ShiftShipment(sender, 1, cascade: false);
    private async void ShipmentDoubleBack_Click(object sender, RoutedEventArgs e) => await ShiftShipment(sender, -1, cascade: true);
    private async void ShipmentDoubleForward_Click(object sender, RoutedEventArgs e) => await ShiftShipment(sender, 1, cascade: true);

    private async Task ShiftShipment(object sender, int months, bool cascade)
    {
        if (Model is not null && (sender as FrameworkElement)?.Tag is ShipmentRow row)
        {
            // The button's Tag identifies the shipment; senders without a ShipmentRow tag are
            // ignored.
            await Model.ShiftShipmentAsync(row, months, cascade);
        }
    }

    private void ScheduleCell_Click(object sender, RoutedEventArgs e)
    {
        // Needs a model and a target element whose Tag is a ShipmentRow, because the flyout
        // anchors to that element.
        if (Model is null || (sender as FrameworkElement) is not { } target || target.Tag is not ShipmentRow row)
        {
            return;
        }

        var flyout = new Flyout();
        var panel = new StackPanel { Spacing = 8, Padding = new Thickness(8), MinWidth = 236 };
        flyout.Content = panel;
        // The starting year is held inside the pickable range; a schedule year past MaxPickable's
        // year opens at MaxPickable's year.
        var year = Math.Clamp(row.ScheduleDate.Year, row.MinPickable.Year, row.MaxPickable.Year);

        // Recreates the header and quick-pick buttons from the current value of year; runs on open
        // and after each year step.
        void Rebuild()
        {
            panel.Children.Clear();
            // year-stepping header
            var header = new Grid { ColumnDefinitions = { new ColumnDefinition { Width = GridLength.Auto }, new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = GridLength.Auto } }, Background = new SolidColorBrush(Colors.Transparent) };
            var prev = new Button { Content = "‹", Padding = new Thickness(10, 6, 10, 6), VerticalAlignment = VerticalAlignment.Stretch };
            // The step handlers start from a snapshot of the year at build time and clamp to the
            // pickable years. After a step they rebuild the panel and set it as the flyout content
            // again.
            var year0 = year;
            prev.Click += (_, _) => { year = Math.Max(year0 - 1, row.MinPickable.Year); Rebuild(); flyout.Content = panel; };
            var next = new Button { Content = "›", Padding = new Thickness(8, 6, 8, 6), VerticalAlignment = VerticalAlignment.Stretch };
            var year1 = year;
            next.Click += (_, _) => { year = Math.Min(year1 + 1, row.MaxPickable.Year); Rebuild(); flyout.Content = panel; };
            var resetBtn = new Button
            {
                Padding = new Thickness(10, -10, 10, -10),
                VerticalContentAlignment = VerticalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Stretch,
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
                CharacterSpacing = -20,
                FontWeight = Microsoft.UI.Text.FontWeights.Bold,
                FontSize = 13
            };

            // current is always the first of the schedule's month in the year shown; "of month"
            // picks the schedule's day in that month, clamped to the month's length.
            var current = new DateOnly(year, row.ScheduleDate.Month, 1);
            // The centre button shows the year being viewed.
            resetBtn.Content = current.Year;
            // quick picks: day of month, month of year, latest pickable date
            var dayBtn = new Button { Padding = new Thickness(3, 5, 3, 3), Content = new TextBlock { FontSize = 10, HorizontalAlignment = HorizontalAlignment.Stretch, TextAlignment = Microsoft.UI.Xaml.TextAlignment.Center, TextWrapping = TextWrapping.Wrap, Inlines = { new Microsoft.UI.Xaml.Documents.Run { Text = row.ScheduleDate.Day.ToString(), FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 13 }, new Microsoft.UI.Xaml.Documents.LineBreak(), new Microsoft.UI.Xaml.Documents.Run { Text = $"of month", FontSize = 10 } } }, BorderThickness = new Thickness(0), HorizontalAlignment = HorizontalAlignment.Stretch, IsEnabled = row.ScheduleDate.Day != row.MaxPickable.Day };
            // Marks the press handled so it doesn't route on to ancestor elements; the pick itself
            // runs on Tapped.
            dayBtn.PointerPressed += (_, e) => e.Handled = true;
            dayBtn.Tapped += (_, __) => PickDate(row, flyout, new DateOnly(current.Year, current.Month, Math.Min(row.ScheduleDate.Day, DateTime.DaysInMonth(current.Year, current.Month))));
            // The day is the later of day 1 and MinPickable's day. With MinPickable on the 15th,
            // March of the year shown becomes 15 March. The day is capped at the month's length.
            var monthDate = new DateOnly(current.Year, row.ScheduleDate.Month, Math.Min(Math.Max(row.MinPickable.Day, current.Day), DateTime.DaysInMonth(current.Year, row.ScheduleDate.Month)));
            // Year 2000 is used only to format the abbreviated month name. current.Day is 1, so
            // monthDate equals current, and the button is disabled, exactly when MinPickable falls
            // on day 1.
            var monthBtn = new Button { Padding = new Thickness(3, 5, 3, 3), Content = new TextBlock { FontSize = 10, HorizontalAlignment = HorizontalAlignment.Stretch, TextAlignment = Microsoft.UI.Xaml.TextAlignment.Center, TextWrapping = TextWrapping.Wrap, Inlines = { new Microsoft.UI.Xaml.Documents.Run { Text = new DateTime(2000, monthDate.Month, 1).ToString("MMM"), FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 13 }, new Microsoft.UI.Xaml.Documents.LineBreak(), new Microsoft.UI.Xaml.Documents.Run { Text = $"of year", FontSize = 10 } } }, BorderThickness = new Thickness(0), HorizontalAlignment = HorizontalAlignment.Stretch, IsEnabled = monthDate != current };
            monthBtn.PointerPressed += (_, e) => e.Handled = true;
            monthBtn.Tapped += (_, __) => PickDate(row, flyout, monthDate);
            // The label shows the year after the one viewed, but a tap picks MaxPickable; the
            // button is disabled when MaxPickable equals current.
            var yearBtn = new Button { Padding = new Thickness(3, 5, 3, 3), Content = new TextBlock { FontSize = 10, HorizontalAlignment = HorizontalAlignment.Stretch, TextAlignment = Microsoft.UI.Xaml.TextAlignment.Center, TextWrapping = TextWrapping.Wrap, Inlines = { new Microsoft.UI.Xaml.Documents.Run { Text = (current.Year + 1).ToString(), FontWeight = Microsoft.UI.Text.FontWeights.Bold, FontSize = 13 }, new Microsoft.UI.Xaml.Documents.LineBreak(), new Microsoft.UI.Xaml.Documents.Run { Text = $"this time", FontSize = 10 } } }, BorderThickness = new Thickness(0), HorizontalAlignment = HorizontalAlignment.Stretch, IsEnabled = row.MaxPickable != current };
            yearBtn.PointerPressed += (_, e) => e.Handled = true;
            yearBtn.Tapped += (_, __) => PickDate(row, flyout, row.MaxPickable);

            // the year button reveals the quick picks below the header
            resetBtn.Click += (_, _) =>
            {
                // These buttons are reused across clicks, and a XAML element can have only one
                // parent, so they are detached from the previous grid before joining a new one.
                if (dayBtn.Parent is Panel previousGrid)
                {
                    previousGrid.Children.Clear();
                }

                // Replaces the panel's content with the header followed by a new 2×2 grid of quick
                // picks.
                BlockPanelContent(panel,
                header, new Grid { ColumnDefinitions = { new ColumnDefinition(), new ColumnDefinition() }, RowDefinitions = { new RowDefinition(), new RowDefinition() }, Children = { dayBtn, monthBtn, yearBtn } }
            );

                // Day goes top-left and month top-right, with the year pick spanning the whole
                // bottom row.
                Grid.SetRow(dayBtn, 0); Grid.SetColumn(dayBtn, 0);
                Grid.SetRow(monthBtn, 0); Grid.SetColumn(monthBtn, 1);
                Grid.SetRow(yearBtn, 1); Grid.SetColumn(yearBtn, 0); Grid.SetColumnSpan(yearBtn, 2);
            };

            header.Children.Add(prev);
            header.Children.Add(resetBtn);
            header.Children.Add(next);
            // Only prev and next get explicit columns; elements without one sit in column 0.
            Grid.SetColumn(prev, 0); Grid.SetColumn(next, 2);
            // The flyout opens with just the header; the quick picks appear after the year button
            // is clicked.
            BlockPanelContent(panel, header);
        }

        Rebuild();
        // The flyout is anchored to the clicked schedule cell.
        flyout.ShowAt(target);
    }

    private static void BlockPanelContent(StackPanel panel, params UIElement[] blockElements)
    {
        // Replaces all children with the given elements, in argument order.
        panel.Children.Clear();
        foreach (var blockElement in blockElements)
        {
            panel.Children.Add(blockElement);
        }
    }

    private void PickDate(ShipmentRow row, Flyout flyout, DateOnly date)
    {
        // The new date is written straight to the row, then reported to the model before the
        // flyout closes.
        row.ScheduleDate = date;
        MarkShipmentsDirty();
        flyout.Hide();
    }

    private void MarkShipmentsDirty()
    {
        // Changes are dropped while _suppressDirty is set or no model exists.
        if (_suppressDirty || Model is null)
        {
            return;
        }

        // Flags shipment edits as pending; ShipmentsSave_Click and ShipmentsCancel_Click then call
        // the model to save or cancel them.
        Model.MarkShipmentsDirtyAsync();
    }

    #endregion
}
