/*
 * Drives a scheduler toolbar: the constructor copies the view toggle buttons into a combo box,
 * re-runs responsive layout when the control or its trailing content changes size, and on Loaded
 * points the toolbar's flyouts at the control's own XamlRoot. The host learns of user choices
 * through the public events. The internal self-test methods open the period picker and menus
 * through real open, resize and click sequences, log what they measure, and return a list of
 * problem strings in which an empty list means every check passed. Each self-test hides what it
 * opened in a finally block, and the picker test also puts back the picker size saved in local
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Graphics;
using Windows.Storage;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Controls;

public sealed partial class SchedulerToolbar : UserControl
{
    private const double NarrowThreshold = 720;
    /// <summary>
    /// Filled once in the constructor from the ToggleButton children of ViewSegmentPanel, in visual
    /// order; the combo box items are built from this array, so both share the same order.
    /// </summary>
    private readonly ToggleButton[] _toggles;
    private bool _suppress;
    private bool _hasTileOptions;
    private FlyoutBase? _flyoutAfterMenu;
    
    // The period picker's saved width and height.
    private const string PickerWidthKey = "Uno.Scheduler.PickerWidth";
    private const string PickerHeightKey = "Uno.Scheduler.PickerHeight";

    private DayOfWeek _firstDay;
    private const double PickerMaxWidth = 1100;
    private const double PickerMaxHeight = 900;
    private const double PickerDefaultWidth = 560;
    private const double PickerDefaultHeight = 460;
    private const double PickerBaseMinHeight = 300;
    private const double PresenterInset = 13;
    private const double WindowGap = 8;
    private const double ButtonGap = 4;
    private double _resizeStartWidth, _resizeStartHeight;

    /// <summary>
    /// Saves an oversized picker size, opens the picker and checks that it lands inside the window
    /// with at least one month showing. It then feeds resize drags, including extreme ones, and
    /// checks after each that the top-left corner has not moved, months still show and the panel
    /// stays inside the window.
    /// </summary>
    internal async Task<List<string>> PickerSelfTestAsync(Action<string> log)
    {
        var problems = new List<string>();
        var values = ApplicationData.Current.LocalSettings.Values;
        // Saved values are read before they are overwritten so the finally block can restore them;
        // a null result means the key was absent, and the key is then removed rather than set.
        values.TryGetValue(PickerWidthKey, out var savedW);
        values.TryGetValue(PickerHeightKey, out var savedH);
        var root = XamlRoot.Content;
        var window = XamlRoot.Size;

        void Check(bool ok, string problem)
        {
            if (!ok)
            {
                problems.Add(problem);
            }
        }

        // Maps the container's local rectangle into the root content's coordinates, so its edges
        // can be compared directly with the window size.
        Rect PickerBounds() =>
            PickerContainer.TransformToVisual(root).TransformBounds(
                new Rect(0, 0, PickerContainer.ActualWidth, PickerContainer.ActualHeight));

        try
        {
            // 5000 is far above PickerMaxWidth (1100) and PickerMaxHeight (900), so the opening
            // check only passes if the saved size is held within the window.
            values[PickerWidthKey] = 5000d;
            values[PickerHeightKey] = 5000d;
            log($"picker: button at {PeriodButton.TransformToVisual(null).TransformPoint(default(Point))} {PeriodButton.ActualWidth:0}x{PeriodButton.ActualHeight:0}");
            OpenPicker();
            await Task.Delay(700);
            var open = PickerBounds();
            log($"picker: window {window.Width:0}x{window.Height:0}, opened at {Describe(open)}, months {RangeCalendar.VisibleMonthCount}");
            // The extra 1 pixel on the right and bottom absorbs fractional rounding of the
            // transformed bounds.
            Check(open.Left >= 0 && open.Top >= 0 && open.Right <= window.Width + 1 && open.Bottom <= window.Height + 1,
                $"opened outside the window ({Describe(open)} in {window.Width:0}x{window.Height:0})");
            Check(RangeCalendar.VisibleMonthCount > 0, "opened with no months showing");

            // The resize handlers are called directly with a null sender, in the start, drag,
            // complete order a real gesture uses. The deltas include (-3000,-3000), far below any
            // sensible size, and (3000,3000), far past the window, and after each one the checks
            // expect the panel to stay within its limits.
            OnResizeStarted(null, EventArgs.Empty);
            foreach (var (dx, dy) in new (double, double)[] { (-60, -60), (-160, -120), (-3000, -3000), (-40, -20), (3000, 3000) })
            {
                OnResizeDrag(null, new Point(dx, dy));
                await Task.Delay(150);
                var now = PickerBounds();
                log($"picker: drag ({dx:0},{dy:0}) -> {Describe(now)}, months {RangeCalendar.VisibleMonthCount}");
                // Resizing may move only the right and bottom edges; the opened top-left must stay
                // within 1 pixel.
                Check(Math.Abs(now.Left - open.Left) < 1 && Math.Abs(now.Top - open.Top) < 1,
                    $"drag ({dx:0},{dy:0}) moved the origin from ({open.Left:0},{open.Top:0}) to ({now.Left:0},{now.Top:0})");
                Check(RangeCalendar.VisibleMonthCount > 0, $"drag ({dx:0},{dy:0}) left no months showing");
                Check(now.Right <= window.Width + 1 && now.Bottom <= window.Height + 1,
                    $"drag ({dx:0},{dy:0}) grew past the window ({Describe(now)})");
            }
            OnResizeCompleted(null, EventArgs.Empty);
        }
        finally
        {
            // Runs even when a step throws, so the flyout is never left open and the user's saved
            // size always comes back.
            PeriodFlyout.Hide();
            if (savedW == null)
            {
                values.Remove(PickerWidthKey);
            }
            else
            {
                values[PickerWidthKey] = savedW;
            }
            if (savedH == null)
            {
                values.Remove(PickerHeightKey);
            }
            else
            {
                values[PickerHeightKey] = savedH;
            }
        }
        return problems;
    }

    /// <summary>
    /// Opens the picker and records three problems, independently: the flyout is not open, it is
    /// hosted in a different XamlRoot from PeriodButton, or its panel has zero width or height.
    /// </summary>
    internal async Task<List<string>> PickerOpensInOwnWindowSelfTestAsync(Action<string> log)
    {
        var problems = new List<string>();
        try
        {
            OpenPicker();
            await Task.Delay(700);
            bool sameWindow = PickerContainer.XamlRoot == PeriodButton.XamlRoot;
            log($"picker (second window): open {PeriodFlyout.IsOpen}, same window {sameWindow}, panel {PickerContainer.ActualWidth:0}x{PickerContainer.ActualHeight:0}");
            if (!PeriodFlyout.IsOpen)
            {
                problems.Add("picker did not open");
            }
            if (!sameWindow)
            {
                problems.Add("picker opened in a different window from its button");
            }
            if (PickerContainer.ActualWidth <= 0 || PickerContainer.ActualHeight <= 0)
            {
                problems.Add("picker panel has no size");
            }
        }
        finally
        {
            PeriodFlyout.Hide();
        }
        return problems;
    }

    /// <summary>
    /// Shows each non-empty menu, waits, and records a problem if it is not open; the log line also
    /// reports the opened/closed events seen, whether the menu shares the target's XamlRoot, and
    /// where it was anchored.
    /// </summary>
    internal async Task<List<string>> MenusOpenSelfTestAsync(Action<string> log, string where)
    {
        var problems = new List<string>();
        var menus = new (MenuFlyout Menu, FrameworkElement Button, string Label)[]
        {
            (AdornmentMenu, AdornmentDropdown, "adornments"),
            (TileOptionsMenu, TilesButton, "tiles"),
        };
        foreach (var (menu, button, label) in menus)
        {
            // An empty menu is logged and skipped, not counted as a problem.
            if (menu.Items.Count == 0)
            {
                log($"menu {label} ({where}): empty, skipped");
                continue;
            }

            // A collapsed button cannot anchor a flyout, so the menu is shown at the toolbar
            // itself instead.
            FrameworkElement target = button.Visibility == Visibility.Visible ? button : this;
            try
            {
                var events = new List<string>();
                void OnOpened(object? sender, object e) => events.Add("opened");
                void OnClosed(object? sender, object e) => events.Add("closed");

                await Task.Delay(300);
                // Handlers are attached only around ShowAt and the 400 ms wait, then removed, so
                // the events list reflects this single show and nothing is left subscribed.
                menu.Opened += OnOpened;
                menu.Closed += OnClosed;
                menu.ShowAt(target);
                await Task.Delay(400);
                menu.Opened -= OnOpened;
                menu.Closed -= OnClosed;
                log($"menu {label} ({where}): open {menu.IsOpen}, events [{string.Join(",", events)}], same window {menu.XamlRoot == target.XamlRoot}, at {(target == this ? "toolbar" : "button")}");
                if (!menu.IsOpen)
                {
                    problems.Add(label + " menu did not open (" + where + ")");
                }
            }
            catch (Exception ex)
            {
                problems.Add($"{label} menu threw ({where}): {ex.Message}");
            }
            finally
            {
                menu.Hide();
            }
        }
        return problems;
    }

    /// <summary>
    /// Checks the picker's selection gestures, as named by the log lines: Ctrl-click starts a fresh
    /// multi-day selection, a plain click commits one day and closes, touch taps toggle days
    /// without committing, and Apply/Clear shows only while a pending multi-day or range choice
    /// exists.
    /// </summary>
    internal async Task<List<string>> PickerGesturesSelfTestAsync(Action<string> log)
    {
        var problems = new List<string>();
        // Set by the DatesSelected handler; it is reset to null before each gesture so an earlier
        // commit is not mistaken for a new one.
        IReadOnlyList<DateTime>? committed = null;

        void Check(bool ok, string problem)
        {
            if (!ok)
            {
                problems.Add(problem);
            }
        }

        bool ApplyShowing() => ApplyDatesButton.Visibility == Visibility.Visible;

        string Selection() => string.Join(",", RangeCalendar.GetSelection().Select(d => d.ToString("MM-dd")));

        void OnDatesSelected(object? sender, IReadOnlyList<DateTime> dates) => committed = dates;

        async Task ReopenAsync()
        {
            PeriodFlyout.Hide();
            OpenPicker();
            await Task.Delay(700);
        }

        DatesSelected += OnDatesSelected;
        // Two future days a week apart, with day1 first, so the ordered SequenceEqual checks
        // expect [day1, day2].
        var day1 = DateTime.Today.AddDays(10);
        var day2 = DateTime.Today.AddDays(17);
        try
        {
            await ReopenAsync();
            Check(!ApplyShowing(), "Apply/Clear showing when the picker opened");

            RangeCalendar.Pick(day1, true, false, false);
            log($"gestures: ctrl-click -> [{Selection()}], apply {ApplyShowing()}");
            Check(ApplyShowing(), "Apply/Clear hidden after a Ctrl-click");
            // The first Ctrl-click must replace the dates already on screen, leaving exactly day1,
            // rather than adding to them.
            Check(RangeCalendar.GetSelection().SequenceEqual(new[] { day1 }), "first Ctrl-click kept the on-screen dates: [" + Selection() + "]");
            RangeCalendar.Pick(day2, true, false, false);
            Check(RangeCalendar.GetSelection().Count == 2, "second Ctrl-click did not add a day: [" + Selection() + "]");

            committed = null;
            // A plain click on day2 should discard the two Ctrl-picked days and commit exactly
            // [day2].
            RangeCalendar.Pick(day2, false, false, false);
            await Task.Delay(300);
            log($"gestures: plain click -> committed [{(committed == null ? "none" : string.Join(",", committed.Select(d => d.ToString("MM-dd"))))}], open {PeriodFlyout.IsOpen}");
            Check(committed != null && committed.Count == 1 && committed[0] == day2, "a plain click did not commit its day");
            Check(!PeriodFlyout.IsOpen, "the picker stayed open after a plain click");

            await ReopenAsync();
            committed = null;
            // Both taps use the touch flag, so both days should become pending with nothing
            // committed and the flyout still open.
            RangeCalendar.Pick(day1, false, false, true);
            RangeCalendar.Pick(day2, false, false, true);
            log($"gestures: two touch taps -> [{Selection()}], apply {ApplyShowing()}, committed {committed != null}");
            Check(committed == null && PeriodFlyout.IsOpen, "a touch tap committed instead of toggling");
            Check(RangeCalendar.GetSelection().SequenceEqual(new[] { day1, day2 }), "touch taps picked [" + Selection() + "]");
            Check(ApplyShowing(), "Apply/Clear hidden after touch taps");

            await ReopenAsync();
            RangeCalendar.SelectRangeMode(true);
            log($"gestures: range mode -> apply {ApplyShowing()}");
            Check(ApplyShowing(), "Apply/Clear hidden in Range mode");
            RangeCalendar.SelectRangeMode(false);
            Check(!ApplyShowing(), "Apply/Clear still showing after switching back to Days");
        }
        finally
        {
            // Unsubscribing and resetting Days mode here keeps a failed run from leaking a handler
            // or leaving the picker in Range mode.
            DatesSelected -= OnDatesSelected;
            RangeCalendar.SelectRangeMode(false);
            PeriodFlyout.Hide();
        }
        return problems;
    }

    private IReadOnlyList<DateTime> _currentDates = new[] { DateTime.Today };
    private IReadOnlyList<SchedulerToolbarButton> _adornments = Array.Empty<SchedulerToolbarButton>();
    
    /// <summary>
    /// Formats a rectangle as "(left,top) WxH" rounded to whole pixels, for log lines and problem
    /// messages.
    /// </summary>
    private static string Describe(Windows.Foundation.Rect r) =>
            $"({r.Left:0},{r.Top:0}) {r.Width:0}x{r.Height:0}";

    public SchedulerToolbar()
    {
        // Must run before the toggles are read, since ViewSegmentPanel is created from the markup
        // here; _toggles is then filled before BuildViewDropdown reads it.
        InitializeComponent();
        _toggles = ViewSegmentPanel.Children.OfType<ToggleButton>().ToArray();
        BuildViewDropdown();
        SizeChanged += OnSizeChanged;
        // The trailing content can change width while the toolbar's own size stays the same, so
        // layout is re-run with the current ActualWidth.
        TrailingContentPresenter.SizeChanged += (_, _) => ApplyResponsiveLayout(ActualWidth);
        OverflowMenu.Closed += OnOverflowMenuClosed;
        // XamlRoot is null until the control is in a loaded tree, so flyout re-rooting waits for
        // Loaded.
        Loaded += (_, _) => FollowWindow();
    }

    /// <summary>
    /// Gathers the fixed flyouts plus every button flyout inside the custom and adornment panels,
    /// then sets this control's XamlRoot on each one that is non-null, closed and bound to another
    /// root; open flyouts are left as they are.
    /// </summary>
    private void FollowWindow()
    {
        var root = XamlRoot;
        if (root == null)
        {
            return;
        }

        var flyouts = new List<FlyoutBase?>
        {
            PeriodFlyout,
            AdornmentMenu,
            OverflowMenu,
            TileOptionsMenu,
            SettingsButton.Flyout,
        };
        CollectButtonFlyouts(CustomButtonPanel, flyouts);
        CollectButtonFlyouts(AdornmentGroupPanel, flyouts);
        foreach (var flyout in flyouts)
        {
            if (flyout != null && !flyout.IsOpen && flyout.XamlRoot != root)
            {
                flyout.XamlRoot = root;
            }
        }
    }

    /// <summary>
    /// Depth-first walk of the visual tree: a Button with a flyout adds that flyout and is not
    /// descended into, while any other child is searched recursively, so only children already in
    /// the visual tree are found.
    /// </summary>
    private static void CollectButtonFlyouts(DependencyObject parent, List<FlyoutBase?> into)
    {
        for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
        {
            var child = VisualTreeHelper.GetChild(parent, i);
            if (child is Button button && button.Flyout is { } flyout)
            {
                into.Add(flyout);
                continue;
            }
            CollectButtonFlyouts(child, into);
        }
    }

    private void BuildViewDropdown()
    {
        foreach (var toggle in _toggles)
        {
            // Each item copies the toggle's Content and Tag, so a combo choice can be matched to
            // its toggle by Tag or by index.
            ViewCombo.Items.Add(new ComboBoxItem { Content = toggle.Content, Tag = toggle.Tag });
        }
    }

    public event EventHandler? PreviousClicked;
    public event EventHandler? NextClicked;
    public event EventHandler? TodayClicked;
    public event EventHandler<SchedulerToolbarButton>? CustomButtonClicked;
    public event EventHandler<SchedulerView>? ViewSelected;
    public event EventHandler<SchedulerGroupMode>? GroupModeChanged;
    public event EventHandler<bool>? HideIdleChanged;
    public event EventHandler<bool>? ShowTilesChanged;
    public event EventHandler<SchedulerTileOption>? TileOptionToggled;
    public event EventHandler<TimeIncrementConfig>? TimeIncrementChanged;
    public event EventHandler<double>? ColumnMinWidthChanged;
    public event EventHandler<double>? CornerRadiusChanged;
    public event EventHandler<DayOfWeek>? FirstDayOfWeekChanged;
    public event EventHandler<(TimeSpan, TimeSpan)>? WorkHoursChanged;
    /// <summary>
    /// Carries the committed dates; the gesture self-test subscribes to it to see whether a click
    /// committed.
    /// </summary>
    public event EventHandler<IReadOnlyList<DateTime>>? DatesSelected;

    public void SetPeriodLabel(string text)
    {
        PeriodButton.Content = text;
    }
}
