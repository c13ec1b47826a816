/*
 * Keeps the scheduler toolbar on one row and relays its controls as events. UpdateOverflow
 * restores every collapsible item, then, while the nav and right panels are too wide, hides custom
 * buttons, then Today, then the visible view selector, and rebuilds each as an overflow menu
 * entry. When the period flyout opens, it loads the saved picker size, the first day of the week
 * and the current dates into RangeCalendar. It keeps the summary and Apply in step with the
 * selection, and drag-resizing clamps and saves the picker size. The settings handlers read combo
 * tags, sliders and switches, and raise nothing while _suppress is set.
 */
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Uno.Scheduler.Models;
using Windows.Foundation;
using Windows.Storage;

namespace Uno.Scheduler.Controls;

/// <summary>
/// View navigation bar: previous/next, the date-range dropdown, a
/// month calendar to pick a date window, Today, the view selector, zoom, and the
/// time-increment controls.
/// </summary>
/// <remarks>
/// When the toolbar is too narrow for everything on one row, custom buttons and then
/// Today / the view become reachable from a trailing ⋯ overflow.
/// </remarks>
public sealed partial class SchedulerToolbar : UserControl
{
    /// <summary>
    /// Recomputes the overflow from scratch on each call, so items collapsed at a narrow width come
    /// back when the toolbar widens. The menu is cleared first because CollapseToMenu only adds
    /// entries.
    /// </summary>
    private void UpdateOverflow(double width)
    {
        OverflowMenu.Items.Clear();

        // Restore everything first, then collapse what no longer fits.
        TodayButton.Visibility = Visibility.Visible;
        foreach (var child in CustomButtonPanel.Children.OfType<UIElement>())
        {
            child.Visibility = Visibility.Visible;
        }
        OverflowButton.Visibility = Visibility.Collapsed;

        // If everything fits with the overflow button hidden, nothing is collapsed and the menu
        // stays empty.
        if (Fits(width))
        {
            return;
        }

        // The ⋯ button is shown before measuring again so that its own width counts against the
        // space. Fits runs before each collapse, so the loop stops once the panels fit. If none of
        // that is enough, every candidate ends up collapsed.
        OverflowButton.Visibility = Visibility.Visible;
        foreach (var item in CollapseCandidates())
        {
            if (Fits(width))
            {
                return;
            }
            CollapseToMenu(item);
        }
    }

    /// <summary>
    /// Compares the panels' natural widths plus a fixed 28 pixels with the width passed in. For
    /// example, 400 + 350 + 28 = 778 fits a 780-wide toolbar but not a 770-wide one.
    /// </summary>
    private bool Fits(double toolbarWidth)
    {
        // Size-to-content so this never depends on what Grid.Column resolves to.
        var unconstrained = new Size(double.PositiveInfinity, double.PositiveInfinity);
        NavPanel.Measure(unconstrained);
        RightPanel.Measure(unconstrained);
        return NavPanel.DesiredSize.Width
               + RightPanel.DesiredSize.Width
               + 12
               + 16
               <= toolbarWidth;
    }

    /// <summary>
    /// Yields lazily in collapse order: Button children of the custom panel in panel order, then
    /// Today, then whichever view selector is currently visible. Non-Button children of that panel
    /// are made visible again by UpdateOverflow but are never collapsed.
    /// </summary>
    private IEnumerable<FrameworkElement> CollapseCandidates()
    {
        foreach (var button in CustomButtonPanel.Children.OfType<Button>())
        {
            yield return button;
        }
        yield return TodayButton;
        yield return ViewCombo.Visibility == Visibility.Visible ? ViewCombo : ViewSegmented;
    }

    private void CollapseToMenu(FrameworkElement item)
    {
        item.Visibility = Visibility.Collapsed;

        // Today is inserted at the top, above the custom buttons that were added to the menu
        // before it.
        if (ReferenceEquals(item, TodayButton))
        {
            var menuItem = new MenuFlyoutItem { Text = "Today" };
            menuItem.Click += (_, _) => TodayClicked?.Invoke(this, EventArgs.Empty);
            OverflowMenu.Items.Insert(0, menuItem);
            return;
        }

        // Custom buttons carry their model in Tag. The menu text uses the label, or the tooltip
        // when the label is empty, or an empty string when both are missing.
        if (item is Button { Tag: SchedulerToolbarButton model })
        {
            var menuItem = new MenuFlyoutItem
            {
                Text = string.IsNullOrEmpty(model.Label) ? model.Tooltip ?? string.Empty : model.Label,
                IsEnabled = model.IsEnabled,
            };
            if (!string.IsNullOrEmpty(model.Glyph))
            {
                menuItem.Icon = new FontIcon
                {
                    FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                    Glyph = model.Glyph,
                };
            }
            // A menu click runs the model's command, if there is one, and then raises
            // CustomButtonClicked with the model.
            menuItem.Click += (_, _) =>
            {
                model.Command?.Execute(model.CommandParameter);
                CustomButtonClicked?.Invoke(this, model);
            };
            OverflowMenu.Items.Add(menuItem);
            return;
        }

        // The view selector becomes a View submenu with one radio entry per toggle in _toggles,
        // each checked to match its toggle's current state.
        if (ReferenceEquals(item, ViewCombo) || ReferenceEquals(item, ViewSegmented))
        {
            var viewItem = new MenuFlyoutSubItem { Text = "View" };
            foreach (var toggle in _toggles)
            {
                var tag = toggle.Tag as string ?? string.Empty;
                var entry = new RadioMenuFlyoutItem
                {
                    Text = toggle.Content?.ToString() ?? tag,
                    GroupName = "OverflowView",
                    IsChecked = toggle.IsChecked == true,
                };
                entry.Click += (_, _) =>
                {
                    // A tag that doesn't parse to a SchedulerView makes the click do nothing.
                    // Otherwise the active view is set before ViewSelected is raised.
                    if (Enum.TryParse(tag, out SchedulerView view))
                    {
                        SetActiveView(view);
                        ViewSelected?.Invoke(this, view);
                    }
                };
                viewItem.Items.Add(entry);
            }
            OverflowMenu.Items.Add(viewItem);
        }
    }

    private void OnPeriodFlyoutOpening(object sender, object e)
    {
        // The size is restored and the selection loaded before the summary refresh, so the text
        // and the Apply button reflect the dates just loaded.
        RestorePickerSize();
        RangeCalendar.SetFirstDayOfWeek(_firstDay);
        RangeCalendar.SetSelection(_currentDates);
        UpdateRangeSummary();
    }

    private void OnNavigatorSelectionChanged(object? sender, EventArgs e) => UpdateRangeSummary();

    /// <summary>Describes the picker's selection — one day, or the span of a multi-pick.</summary>
    private void UpdateRangeSummary()
    {
        var selection = RangeCalendar.GetSelection();
        // Apply is enabled only while at least one day is picked.
        ApplyDatesButton.IsEnabled = selection.Count > 0;

        if (selection.Count == 0)
        {
            RangeSummary.Text = "Tap days to select — pick several (e.g. the next 4 Saturdays), then Apply.";
            return;
        }

        var culture = System.Globalization.CultureInfo.CurrentCulture;
        if (selection.Count == 1)
        {
            RangeSummary.Text = selection[0].ToString("ddd, MMM d, yyyy", culture);
            return;
        }

        // Uses the first and last entries in the order GetSelection returns them. Three picks read
        // "3 days · " followed by those two days' month and day.
        RangeSummary.Text = $"{selection.Count} days · {selection[0].ToString("MMM d", culture)} – {selection[^1].ToString("MMM d", culture)}";
    }

    private void OnApplyDates(object sender, RoutedEventArgs e)
    {
        var selection = RangeCalendar.GetSelection();
        // An empty selection raises nothing and leaves the flyout open.
        if (selection.Count == 0)
        {
            return;
        }

        DatesSelected?.Invoke(this, selection);
        PeriodButton.Flyout?.Hide();
    }

    private void OnClearDates(object sender, RoutedEventArgs e) => RangeCalendar.ClearSelection();

    /// <summary>
    /// Drag offsets are cumulative from the start of the drag, so the starting size is captured
    /// once here and each drag update adds to it.
    /// </summary>
    private void OnResizeStarted(object? sender, EventArgs e)
    {
        _resizeStartWidth = PickerContainer.ActualWidth;
        _resizeStartHeight = PickerContainer.ActualHeight;
    }

    private void OnResizeDrag(object? sender, Point cumulative)
    {
        // For example, a start width of 600 with a +700 drag is clamped to 1100. Shrinking stops
        // at MinWidth, and the height works the same way up to 900.
        PickerContainer.Width = Math.Clamp(_resizeStartWidth + cumulative.X, PickerContainer.MinWidth, 1100);
        PickerContainer.Height = Math.Clamp(_resizeStartHeight + cumulative.Y, PickerContainer.MinHeight, 900);
    }

    private void OnResizeCompleted(object? sender, EventArgs e) => SavePickerSize();

    private void RestorePickerSize()
    {
        try
        {
            var values = ApplicationData.Current.LocalSettings.Values;
            // A saved value is used only if it is a positive double, and it is clamped to the same
            // bounds as a drag. Otherwise that dimension keeps its current size.
            if (values.TryGetValue(PickerWidthKey, out var w) && w is double width && width > 0)
            {
                PickerContainer.Width = Math.Clamp(width, PickerContainer.MinWidth, 1100);
            }
            if (values.TryGetValue(PickerHeightKey, out var h) && h is double height && height > 0)
            {
                PickerContainer.Height = Math.Clamp(height, PickerContainer.MinHeight, 900);
            }
        }
        catch
        {
            // Never fatal — the picker just keeps its natural size.
        }
    }

    private void SavePickerSize()
    {
        try
        {
            var values = ApplicationData.Current.LocalSettings.Values;
            // Stores the rendered ActualWidth/ActualHeight after the drag, rather than the
            // requested Width/Height.
            values[PickerWidthKey] = PickerContainer.ActualWidth;
            values[PickerHeightKey] = PickerContainer.ActualHeight;
        }
        catch
        {
            // Never fatal — the picker just won't remember its size.
        }
    }

    private void OnTickChanged(object sender, SelectionChangedEventArgs e) => RaiseTimeIncrement();

    private void OnZoomChanged(object sender, RangeBaseValueChangedEventArgs e) => RaiseTimeIncrement();

    private void OnColumnWidthChanged(object sender, RangeBaseValueChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        ColumnMinWidthChanged?.Invoke(this, ColumnWidthSlider.Value);
    }

    private void OnCornerRadiusChanged(object sender, RangeBaseValueChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        CornerRadiusChanged?.Invoke(this, CornerRadiusSlider.Value);
    }

    private void OnFirstDayChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        // The tag holds the DayOfWeek number. With no parsable tag it falls back to 0, which is
        // Sunday.
        FirstDayOfWeekChanged?.Invoke(this, (DayOfWeek)TagMinutes(FirstDayCombo, 0));
    }

    private void OnWorkHoursChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        // Tags are minutes since midnight, and missing tags fall back to 8:00 and 17:00.
        var start = TimeSpan.FromMinutes(TagMinutes(WorkStartCombo, 8 * 60));
        var end = TimeSpan.FromMinutes(TagMinutes(WorkEndCombo, 17 * 60));
        WorkHoursChanged?.Invoke(this, (start, end));
    }

    private void RaiseTimeIncrement()
    {
        if (_suppress)
        {
            return;
        }

        // Missing or non-numeric tags fall back to a 60-minute major tick and a 30-minute minor
        // tick. Zoom comes straight from the slider as pixels per minute.
        var major = TagMinutes(MajorTickCombo, 60);
        var minor = TagMinutes(MinorTickCombo, 30);

        TimeIncrementChanged?.Invoke(this, new TimeIncrementConfig
        {
            MajorTick = TimeSpan.FromMinutes(major),
            MinorTick = TimeSpan.FromMinutes(minor),
            PixelsPerMinute = ZoomSlider.Value,
        });
    }

    private void OnGroupRadioChanged(object sender, RoutedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        // Only the ResourceDate radio is read, so any other state of it, including unchecked, maps
        // to DateResource.
        GroupModeChanged?.Invoke(this, GroupResDateRadio.IsChecked == true ? SchedulerGroupMode.ResourceDate : SchedulerGroupMode.DateResource);
    }

    private void OnHideIdleToggled(object sender, RoutedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        HideIdleChanged?.Invoke(this, HideIdleSwitch.IsOn);
    }

    private void OnShowTilesToggled(object sender, RoutedEventArgs e)
    {
        if (_suppress)
        {
            return;
        }

        ShowTilesChanged?.Invoke(this, ShowTilesSwitch.IsOn);
    }

    /// <summary>
    /// Returns the fallback when nothing is selected, when the selection isn't a ComboBoxItem, or
    /// when its string Tag isn't an integer. The same lookup serves minutes and day numbers.
    /// </summary>
    private static int TagMinutes(ComboBox combo, int fallback)
    {
        if (combo.SelectedItem is ComboBoxItem { Tag: string tag } && int.TryParse(tag, out var minutes))
        {
            return minutes;
        }

        return fallback;
    }

    /// <summary>
    /// Selects the first item whose tag parses to the given value. If none matches, the current
    /// selection is left unchanged.
    /// </summary>
    private static void SelectByTag(ComboBox combo, int minutes)
    {
        foreach (var item in combo.Items)
        {
            if (item is ComboBoxItem { Tag: string tag } && int.TryParse(tag, out var minutes2) && minutes2 == minutes)
            {
                combo.SelectedItem = item;
                return;
            }
        }
    }
}
