using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Windows.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Uno.Scheduler.Models;

namespace Uno.Scheduler.Controls;

/// <summary>
/// Persistent top toolbar for the planner: the date navigation row (prev / label / next /
/// today), view selectors (day / work week / week / month), resource grouping mode, idle‑resource
/// visibility, tile visibility with per‑tile show/hide options, the date range picker, and
/// time‑increment controls (major / minor tick, pixels per minute).
/// </summary>
public sealed partial class SchedulerToolbar : UserControl
{
    // Below this width the segmented view selector cannot fit alongside the adornments, so it
    // collapses into the "View" dropdown.
    private const double NarrowThreshold = 720;

    private readonly ToggleButton[] _toggles;
    private bool _suppress;
    private const string PickerWidthKey = "Uno.Scheduler.PickerWidth";
    private const string PickerHeightKey = "Uno.Scheduler.PickerHeight";
    private System.DayOfWeek _firstDay = System.DayOfWeek.Sunday;
    private double _resizeStartWidth, _resizeStartHeight;
    private IReadOnlyList<DateTime> _currentDates = new[] { DateTime.Today };
    private IReadOnlyList<SchedulerToolbarButton> _adornments = Array.Empty<SchedulerToolbarButton>();

    public SchedulerToolbar()
    {
        InitializeComponent();
        // The view toggles are captured once, in XAML order. The dropdown items are built from
        // them in that same order. Both sets are matched by Tag, which must be a SchedulerView
        // name.
        _toggles = ViewSegmentPanel.Children.OfType<ToggleButton>().ToArray();
        BuildViewDropdown();
        SizeChanged += OnSizeChanged;
    }

    /// <summary>Mirrors the planner's view modes into the narrow-width <see cref="ViewCombo"/> dropdown.</summary>
    private void BuildViewDropdown()
    {
        foreach (var toggle in _toggles)
        {
            ViewCombo.Items.Add(new ComboBoxItem
            {
                Content = toggle.Content,
                Tag = toggle.Tag,
            });
        }
    }

    /// <summary>Fires when the "previous period" button is clicked.</summary>
    public event EventHandler? PreviousClicked;

    /// <summary>Fires when the "next period" button is clicked.</summary>
    public event EventHandler? NextClicked;

    /// <summary>Fires when the "today" button is clicked.</summary>
    public event EventHandler? TodayClicked;

    /// <summary>Fires when an app-defined custom toolbar button is clicked.</summary>
    public event EventHandler<SchedulerToolbarButton>? CustomButtonClicked;

    /// <summary>Fires when the user picks a different top-level view (day/work week/week/month).</summary>
    public event EventHandler<SchedulerView>? ViewSelected;

    /// <summary>Fires when the user picks a different resource grouping mode.</summary>
    public event EventHandler<SchedulerGroupMode>? GroupModeChanged;

    /// <summary>Fires when the "show idle resources" switch is flipped.</summary>
    public event EventHandler<bool>? HideIdleChanged;

    /// <summary>Fires when the tile visibility switch is flipped.</summary>
    public event EventHandler<bool>? ShowTilesChanged;

    /// <summary>Fires with the toggled <see cref="SchedulerTileOption"/> (IsOn = new state).</summary>
    public event EventHandler<SchedulerTileOption>? TileOptionToggled;

    /// <summary>Fires when the major tick interval, minor tick interval, or zoom level changes.</summary>
    public event EventHandler<TimeIncrementConfig>? TimeIncrementChanged;

    /// <summary>Fires when the column-width slider changes, with the new min column pixel width.</summary>
    public event EventHandler<double>? ColumnMinWidthChanged;

    /// <summary>Fires when the corner-radius slider changes, with the new appointment corner radius.</summary>
    public event EventHandler<double>? CornerRadiusChanged;

    /// <summary>Fires when the user picks a new first day of week.</summary>
    public event EventHandler<System.DayOfWeek>? FirstDayOfWeekChanged;

    /// <summary>Fires when the user picks a new working-hours window (start, end).</summary>
    public event EventHandler<(TimeSpan Start, TimeSpan End)>? WorkHoursChanged;

    /// <summary>Fires when the range picker confirms a fresh date selection.</summary>
    public event EventHandler<IReadOnlyList<DateTime>>? DatesSelected;

    /// <summary>Updates the period navigation label (e.g. "Tue, 19 Aug" or "Aug 17–21, 2026").</summary>
    public void SetPeriodLabel(string text)
    {
        PeriodButton.Content = text;
    }

    /// <summary>Toggles checked state on the view buttons and syncs the dropdown's selection.</summary>
    public void SetActiveView(SchedulerView view)
    {
        var tag = view.ToString();
        foreach (var toggle in _toggles)
        {
            toggle.IsChecked = toggle.Tag as string == tag;
        }

        // Set* methods change control state from code, and that state change raises the same
        // change events a user would. The flag lets those handlers return early, so a sync from
        // the planner is not echoed back as a user choice. The flag must be cleared after every
        // assignment. If it stayed set, real user picks would be dropped.
        _suppress = true;
        foreach (var item in ViewCombo.Items)
        {
            if (item is ComboBoxItem comboItem && comboItem.Tag is string t && t == tag)
            {
                ViewCombo.SelectedItem = comboItem;
                break;
            }
        }

        _suppress = false;
    }

    /// <summary>Publishes the current date set for the range picker (normalized, deduped, ascending).</summary>
    public void SetCurrentDates(IReadOnlyList<DateTime> dates)
    {
        // Time of day is dropped, so two stamps on the same day count as one date. For example,
        // 9:00 and 17:30 on the same day collapse to a single entry. An empty or fully collapsed
        // input falls back to today, so the picker always has at least one date.
        var normalized = dates.Select(d => d.Date).Distinct().OrderBy(d => d).ToArray();
        _currentDates = normalized.Length > 0 ? normalized : new[] { DateTime.Today };
    }

    /// <summary>Toggles checked state on the grouping mode toggles.</summary>
    public void SetGroupMode(SchedulerGroupMode mode)
    {
        _suppress = true;
        GroupResDateRadio.IsChecked = mode == SchedulerGroupMode.ByResource;
        GroupDateResRadio.IsChecked = mode == SchedulerGroupMode.ByDay;
        _suppress = false;
    }

    /// <summary>Syncs the "show idle resources" switch's state without firing <see cref="HideIdleChanged"/>.</summary>
    public void SetHideIdle(bool hide)
    {
        _suppress = true;
        HideIdleSwitch.IsOn = hide;
        _suppress = false;
    }

    /// <summary>Syncs the "Show tiles" switch's state without firing <see cref="ShowTilesChanged"/>.</summary>
    public void SetShowTiles(bool show)
    {
        _suppress = true;
        ShowTilesSwitch.IsOn = show;
        _suppress = false;
    }

    /// <summary>
    /// Rebuilds the tile visibility dropdown menu: one checkbox per option (checked = shown).
    /// Hidden entirely when <paramref name="options"/> is empty.
    /// </summary>
    public void SetTileOptions(IReadOnlyList<SchedulerTileOption> options)
    {
        TileOptionsMenu.Items.Clear();
        foreach (var option in options)
        {
            var item = new ToggleMenuFlyoutItem
            {
                Text = option.Label,
                IsChecked = option.IsOn,
                Tag = option,
            };
            item.Click += OnTileOptionChanged;
            TileOptionsMenu.Items.Add(item);
        }

        TilesButton.Visibility = options.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnTileOptionChanged(object sender, RoutedEventArgs e)
    {
        // A fresh option is raised instead of the stored Tag. The Tag still holds the IsOn value
        // from when the menu was built, so it would not reflect the new state. The new state is
        // read from the menu item's IsChecked.
        if (sender is ToggleMenuFlyoutItem { Tag: SchedulerTileOption option })
        {
            TileOptionToggled?.Invoke(this, new SchedulerTileOption
            {
                Key = option.Key,
                Label = option.Label,
                IsOn = ((ToggleMenuFlyoutItem)sender).IsChecked,
            });
        }
    }

    /// <summary>Selects the ComboBox entry whose Tag's total-minutes match the increment's durations.</summary>
    public void SetTimeIncrement(TimeIncrementConfig increment)
    {
        _suppress = true;
        // Combo entries are matched by whole minutes in their Tag. Any fraction of a minute is
        // truncated by the int cast, so 90.5 minutes selects the 90 entry. A value with no
        // matching Tag leaves the current selection as it is.
        SelectByTag(MajorTickCombo, (int)increment.MajorTick.TotalMinutes);
        SelectByTag(MinorTickCombo, (int)increment.MinorTick.TotalMinutes);
        ZoomSlider.Value = increment.PixelsPerMinute;
        _suppress = false;
    }

    /// <summary>Syncs the column-width slider's value without firing <see cref="ColumnMinWidthChanged"/>.</summary>
    public void SetColumnMinWidth(double width)
    {
        _suppress = true;
        ColumnWidthSlider.Value = width;
        _suppress = false;
    }

    /// <summary>Syncs the corner-radius slider's value without firing <see cref="CornerRadiusChanged"/>.</summary>
    public void SetCornerRadius(double radius)
    {
        _suppress = true;
        CornerRadiusSlider.Value = radius;
        _suppress = false;
    }

    /// <summary>Syncs the first-day-of-week combo and remembers the value.</summary>
    public void SetFirstDayOfWeek(System.DayOfWeek day)
    {
        _firstDay = day;
        _suppress = true;
        // The combo Tags hold the DayOfWeek numbers, where Sunday is 0 and Saturday is 6.
        SelectByTag(FirstDayCombo, (int)day);
        _suppress = false;
    }

    /// <summary>Syncs the working-hours combos to the (start, end) window.</summary>
    public void SetWorkHours(TimeSpan start, TimeSpan end)
    {
        _suppress = true;
        // The working-hours combos are keyed by minutes from midnight. For example, 08:30 maps to
        // a Tag of 510.
        SelectByTag(WorkStartCombo, (int)start.TotalMinutes);
        SelectByTag(WorkEndCombo, (int)end.TotalMinutes);
        _suppress = false;
    }

    /// <summary>Shows or hides the resource-grouping controls.</summary>
    public void SetResourceOptionsVisible(bool visible)
    {
        GroupingSection.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Rebuilds the caller-supplied custom buttons and reapplies the responsive layout.</summary>
    public void SetCustomButtons(IReadOnlyList<SchedulerToolbarButton> buttons)
    {
        CustomButtonPanel.Children.Clear();
        foreach (var model in buttons)
        {
            CustomButtonPanel.Children.Add(BuildCustomButton(model));
        }

        // Before the first layout ActualWidth is 0 and the layout step is skipped. The SizeChanged
        // handler applies the layout once a real width arrives.
        if (ActualWidth > 0)
        {
            ApplyResponsiveLayout(ActualWidth);
        }
    }

    private Button BuildCustomButton(SchedulerToolbarButton model)
    {
        var button = new Button
        {
            Tag = model,
            IsEnabled = model.IsEnabled,
            VerticalAlignment = VerticalAlignment.Stretch,
            Content = BuildButtonContent(model),
        };
        if (!string.IsNullOrEmpty(model.Tooltip))
        {
            ToolTipService.SetToolTip(button, model.Tooltip);
        }

        button.Click += OnCustomButtonClick;
        return button;
    }

    private static object BuildButtonContent(SchedulerToolbarButton model)
    {
        var hasGlyph = !string.IsNullOrEmpty(model.Glyph);
        var hasLabel = !string.IsNullOrEmpty(model.Label);
        // Image bytes take precedence over the glyph and the label, so an image button shows only
        // the image. With no image, no glyph and a null label, the content is an empty string.
        if (model.Image is { Length: > 0 } imageBytes)
        {
            return BuildImageIcon(imageBytes);
        }

        if (hasGlyph && hasLabel)
        {
            var stack = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            stack.Children.Add(new FontIcon { FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"], Glyph = model.Glyph });
            stack.Children.Add(new TextBlock { Text = model.Label, VerticalAlignment = VerticalAlignment.Center });
            return stack;
        }

        if (hasGlyph)
        {
            return new FontIcon { FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"], Glyph = model.Glyph };
        }

        return model.Label ?? string.Empty;
    }

    /// <summary>
    /// Fires when a button in the "Adornments" row (<see cref="SetAdornmentButtons"/>) is clicked.
    /// </summary>
    public event EventHandler<SchedulerToolbarButton>? AdornmentClicked;

    /// <summary>
    /// Rebuilds the left-of-grid "Adornments" row — a flat button for every entry (visible at a
    /// wide width) plus the narrow-mode dropdown.
    /// </summary>
    public void SetAdornmentButtons(IReadOnlyList<SchedulerToolbarButton> buttons)
    {
        // The list is kept because the layout code needs it to decide whether any adornment
        // controls are shown at all.
        _adornments = buttons;
        AdornmentGroupPanel.Children.Clear();
        AdornmentMenu.Items.Clear();
        foreach (var model in buttons)
        {
            var button = new Button
            {
                Tag = model,
                IsEnabled = model.IsEnabled,
                VerticalAlignment = VerticalAlignment.Stretch,
                Content = BuildButtonContent(model),
            };
            if (!string.IsNullOrEmpty(model.Tooltip))
            {
                ToolTipService.SetToolTip(button, model.Tooltip);
            }

            button.Click += OnAdornmentClick;
            AdornmentGroupPanel.Children.Add(button);

            // The menu item falls back to the tooltip when the label is empty. This matters for
            // glyph-only buttons, whose flyout entry would otherwise have no text.
            var item = new MenuFlyoutItem
            {
                Text = !string.IsNullOrEmpty(model.Label) ? model.Label : model.Tooltip ?? string.Empty,
                IsEnabled = model.IsEnabled,
                Tag = model,
                Icon = BuildMenuIcon(model),
            };
            item.Click += OnAdornmentClick;
            AdornmentMenu.Items.Add(item);
        }

        if (ActualWidth > 0)
        {
            ApplyResponsiveLayout(ActualWidth);
        }
    }

    private void OnAdornmentClick(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement { Tag: SchedulerToolbarButton model })
        {
            AdornmentClicked?.Invoke(this, model);
        }
    }

    private static IconElement? BuildMenuIcon(SchedulerToolbarButton model)
    {
        if (model.Image is { Length: > 0 } imageBytes)
        {
            var bmp = new BitmapImage();
            // The decode runs without being awaited. The icon is returned at once and fills in
            // when the bitmap source is set.
            _ = LoadIconAsync(bmp, imageBytes);
            return new ImageIcon { Source = bmp };
        }

        return null;
    }

    private void OnCustomButtonClick(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: SchedulerToolbarButton model } button)
        {
            // The command runs before the event is raised. A null command just skips that step,
            // and the event still fires.
            model.Command?.Execute(model.CommandParameter);
            CustomButtonClicked?.Invoke(this, model);
        }
    }

    /// <summary>Builds a tiny 16x16 icon image from PNG-encoded bytes.</summary>
    private static Image BuildImageIcon(byte[] bytes)
    {
        var bmp = new BitmapImage();
        _ = LoadIconAsync(bmp, bytes);
        return new Image
        {
            Source = bmp,
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Uniform,
            Width = 16,
            Height = 16,
        };
    }

    private static async System.Threading.Tasks.Task LoadIconAsync(BitmapImage bmp, byte[] bytes)
    {
        try
        {
            // A fresh stream is made on every call, so the caller's byte array is only read and
            // never changed. Decode failures are swallowed, which leaves the icon blank instead of
            // throwing from a task nobody awaits.
            await bmp.SetSourceAsync(new MemoryStream(bytes).AsRandomAccessStream());
        }
        catch
        {
            // ignore decode errors silently
        }
    }

    private void OnPrev(object sender, RoutedEventArgs e) => PreviousClicked?.Invoke(this, EventArgs.Empty);

    private void OnNext(object sender, RoutedEventArgs e) => NextClicked?.Invoke(this, EventArgs.Empty);

    private void OnToday(object sender, RoutedEventArgs e) => TodayClicked?.Invoke(this, EventArgs.Empty);

    private void OnViewClick(object sender, RoutedEventArgs e)
    {
        // The view buttons and the dropdown both route through SetActiveView. Exactly one toggle
        // stays checked, including the one just clicked, which a ToggleButton would otherwise
        // uncheck on a second click. The dropdown selection follows that toggle.
        if (sender is ToggleButton { Tag: string tag } && Enum.TryParse<SchedulerView>(tag, out var view))
        {
            SetActiveView(view); // keep checked-state in sync (only one active at a time)
            ViewSelected?.Invoke(this, view);
        }
    }

    private void OnViewComboChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        // SetActiveView raises this handler again when it sets SelectedItem. It is not skipped by
        // an early return here, because SetActiveView sets the flag before that assignment, so the
        // nested call exits at the check above. That keeps ViewSelected to a single firing per
        // pick.
        if (ViewCombo.SelectedItem is ComboBoxItem { Tag: string tag } && Enum.TryParse<SchedulerView>(tag, out var view))
        {
            SetActiveView(view);
            ViewSelected?.Invoke(this, view);
        }
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e) => ApplyResponsiveLayout(e.NewSize.Width);

    /// <summary>
    /// Rebalances the narrow-width collapses: below <see cref="NarrowThreshold"/> the segmented view
    /// buttons give way to the "View" dropdown and the adornment group is swapped for its single
    /// dropdown. At wider widths everything goes back to its flat, always-visible layout.
    /// </summary>
    private void ApplyResponsiveLayout(double width)
    {
        // A zero width arrives before the control is measured. Applying the layout then would
        // collapse to narrow mode by mistake.
        if (width <= 0)
        {
            return;
        }

        // At exactly 720 the control uses the wide layout. The flat adornment row and its dropdown
        // are never shown together, and neither is shown when there are no adornments.
        var narrow = width < NarrowThreshold;
        ViewSegmented.Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;
        ViewCombo.Visibility = narrow ? Visibility.Visible : Visibility.Collapsed;
        var hasAdornments = _adornments.Count > 0;
        AdornmentGroupPanel.Visibility = hasAdornments && !narrow ? Visibility.Visible : Visibility.Collapsed;
        AdornmentDropdown.Visibility = hasAdornments && narrow ? Visibility.Visible : Visibility.Collapsed;
        UpdateOverflow(width);
    }
}
