using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Media.Animation;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Controls;

/// <summary>
/// The scheduler's top toolbar: prev/next/today nav, a centered date label,
/// a view picker (segmented Day|Week|Month on wide, a view ComboBox on
/// narrow), adornment buttons, tile options, zoom and settings. The
/// <see cref="SchedulerGrid"/> wires button events to its navigation
/// commands, so the days the toolbar shows always match the days it
/// navigates.
/// </summary>
public sealed partial class SchedulerToolbar
{
    /// <summary>
    /// Builds the adornment/custom-button content for a model: an icon +
    /// label when both are present, the icon alone, or the text.
    /// </summary>
    private static object BuildButtonContent(SchedulerToolbarButton model)
    {
        var hasIcon = !string.IsNullOrEmpty(model.Glyph);
        var hasLabel = !string.IsNullOrEmpty(model.Label);

        // Custom icon wins — persisted user pictures for built-in rows, or
        // author-supplied bytes — sized to match the button height.
        if (model.Image is { Length: > 0 } imageBytes)
            return BuildImageIcon(imageBytes);

        if (hasIcon && hasLabel)
        {
            return new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 6,
                Children =
                {
                    new FontIcon
                    {
                        FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                        Glyph = model.Glyph!,
                    },
                    new TextBlock { Text = model.Label, VerticalAlignment = VerticalAlignment.Center },
                }
            };
        }

        if (hasIcon)
        {
            return new FontIcon
            {
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                Glyph = model.Glyph!,
            };
        }

        // With neither glyph nor label, the content is an empty string, giving a blank button
        // rather than null content.
        return model.Label ?? string.Empty;
    }

    /// <summary>
    /// Fires when one of the adornment buttons (or its overflow-menu copy) is
    /// clicked, with the model (name, glyph, label...) so the consumer can react.
    /// </summary>
    public event EventHandler<SchedulerToolbarButton>? AdornmentClicked;

    /// <summary>
    /// Installs the host's adornment buttons in the toolbar. With enough room
    /// they appear inline; as the available room shrinks the toolbar
    /// collapses them into a single dropdown. Each fires
    /// <see cref="AdornmentClicked"/>.
    ///
    /// When <paramref name="buttons"/> differs from the last install only in
    /// <see cref="SchedulerToolbarButton.IsEnabled"/> flags, refresh those in
    /// place instead of rebuilding.
    /// </summary>
    public void SetAdornmentButtons(IReadOnlyList<SchedulerToolbarButton> buttons)
    {
        // The fast path also needs both containers to hold one element per button; if the panel or
        // menu was altered elsewhere, the counts differ and a full rebuild runs instead of
        // indexing past the end.
        if (DiffersOnlyInEnabled(_adornments, buttons)
            && AdornmentGroupPanel.Children.Count == buttons.Count
            && AdornmentMenu.Items.Count == buttons.Count)
        {
            // Stores the new list before patching, so the next call compares against it rather
            // than against the older install.
            _adornments = buttons;
            for (var i = 0; i < buttons.Count; i++)
            {
                if (AdornmentGroupPanel.Children[i] is Control c)
                {
                    // Replacing the Tag is what lets the shared click handlers pass the refreshed
                    // model, since they read Tag at click time.
                    c.Tag = buttons[i];
                    c.IsEnabled = buttons[i].IsEnabled;
                }
                if (AdornmentMenu.Items[i] is { } item)
                {
                    item.Tag = buttons[i];
                    item.IsEnabled = buttons[i].IsEnabled;
                }
            }
            return;
        }

        _adornments = buttons;

        AdornmentGroupPanel.Children.Clear();
        AdornmentMenu.Items.Clear();

        foreach (var model in buttons)
        {
            // Build the inline glyph/label button with the model on its Tag;
            // one shared handler reads it back, so enabled changes apply
            // without rebuilding.
            AdornmentGroupPanel.Children.Add(BuildToolbarButton(model, RaiseAdornment));

            // Collapsed copy for the overflow menu.
            AdornmentMenu.Items.Add(BuildMenuItem(model, RaiseAdornment));
        }

        // A rebuild changes the inline width, so the overflow pass reruns at the current width;
        // before the first layout ActualWidth is 0 and the pass is skipped.
        ApplyResponsiveLayout(ActualWidth);
    }

    /// <summary>
    /// True when the two lists hold the same buttons apart from each
    /// <see cref="SchedulerToolbarButton.IsEnabled"/> flag — every other
    /// property identical (references count as identical).
    /// </summary>
    internal static bool DiffersOnlyInEnabled(
        IReadOnlyList<SchedulerToolbarButton> current,
        IReadOnlyList<SchedulerToolbarButton> next)
    {
        if (current.Count != next.Count)
            return false;

        for (var i = 0; i < next.Count; i++)
        {
            var a = current[i];
            var b = next[i];
            // Same reference means every property matches, including IsEnabled, so the expensive
            // field comparison is skipped.
            if (ReferenceEquals(a, b))
                continue;
            // Command and MenuItems compare by reference, so an equal but new list or command
            // counts as a change and forces a rebuild.
            if (a.Id != b.Id
                || a.Glyph != b.Glyph
                || a.Label != b.Label
                || a.Tooltip != b.Tooltip
                || !ReferenceEquals(a.Command, b.Command)
                || !Equals(a.CommandParameter, b.CommandParameter)
                || a.IsToggle != b.IsToggle
                || a.IsChecked != b.IsChecked
                || !ReferenceEquals(a.MenuItems, b.MenuItems)
                || !SameImage(a.Image, b.Image))
                return false;
        }

        return true;
    }

    /// <summary>
    /// Byte contents are compared, so a re-read copy of the same picture does not force a rebuild;
    /// one null and one non-null counts as different.
    /// </summary>
    private static bool SameImage(byte[]? a, byte[]? b)
        => ReferenceEquals(a, b) || (a is not null && b is not null && a.AsSpan().SequenceEqual(b));

    /// <summary>
    /// Icon element for an overflow-menu row: the decoded customization
    /// image when present, else the symbol glyph, else none.
    /// </summary>
    private static IconElement? BuildMenuIcon(SchedulerToolbarButton model)
    {
        if (model.Image is { Length: > 0 } bytes)
        {
            var bitmap = new BitmapImage();
            // Decoding runs without being awaited; the icon is returned at once and its image
            // appears when the bitmap finishes loading.
            _ = LoadIconAsync(bitmap, bytes);
            return new ImageIcon { Source = bitmap };
        }

        if (!string.IsNullOrEmpty(model.Glyph))
        {
            return new FontIcon
            {
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                Glyph = model.Glyph,
            };
        }

        return null;
    }

    /// <summary>
    /// An inline <see cref="Image"/> for a button's custom icon, sized to
    /// match the toolbar icon row.
    /// </summary>
    private static Image BuildImageIcon(byte[] bytes)
    {
        var bitmap = new BitmapImage();
        _ = LoadIconAsync(bitmap, bytes);
        return new Image { Source = bitmap, Stretch = Stretch.Uniform, Width = 16, Height = 16 };
    }

    /// <summary>
    /// Feeds image bytes into a <see cref="BitmapImage"/> via its stream source.
    /// </summary>
    private static async System.Threading.Tasks.Task LoadIconAsync(BitmapImage bmp, byte[] bytes)
    {
        var stream = new System.IO.MemoryStream(bytes);
        // Decoding to 32 pixels wide keeps memory small for a 16-pixel icon while leaving detail
        // for scaled displays.
        bmp.DecodePixelWidth = 32;
        await bmp.SetSourceAsync(stream.AsRandomAccessStream());
    }

    /// <summary>
    /// Runs a clicked adornment's command, then fires
    /// <see cref="AdornmentClicked"/>.
    /// </summary>
    private void RaiseAdornment(SchedulerToolbarButton model)
    {
        // The command runs before the event, so a handler of AdornmentClicked sees state the
        // command already changed.
        model.Command?.Execute(model.CommandParameter);
        AdornmentClicked?.Invoke(this, model);
    }

    /// <summary>
    /// Runs a clicked custom button's command, then fires
    /// <see cref="CustomButtonClicked"/>.
    /// </summary>
    private void RaiseCustom(SchedulerToolbarButton model)
    {
        model.Command?.Execute(model.CommandParameter);
        CustomButtonClicked?.Invoke(this, model);
    }

    /// <summary>
    /// Builds a flat icon/label toolbar button that runs
    /// <paramref name="raise"/> when pressed and — when the model has
    /// <see cref="SchedulerToolbarButton.MenuItems"/> — opens a menu of those
    /// children instead, each child firing <paramref name="raise"/>. The
    /// click handler reads the current model from the button's Tag.
    /// </summary>
    private Button BuildToolbarButton(SchedulerToolbarButton model, Action<SchedulerToolbarButton> raise)
    {
        var button = new Button
        {
            Tag = model,
            IsEnabled = model.IsEnabled,
            VerticalAlignment = VerticalAlignment.Stretch,
            Content = BuildButtonContent(model),
        };
        if (!string.IsNullOrEmpty(model.Tooltip))
            ToolTipService.SetToolTip(button, model.Tooltip);

        // Pressed-state emphasis for toggle buttons (e.g. Filter while the
        // filter popup is open) — AccentButtonStyle, the ToggleButton
        // Checked visual.
        if (model.IsToggle && model.IsChecked
            && Application.Current.Resources.TryGetValue("AccentButtonStyle", out var accent)
            && accent is Style accentStyle)
        {
            button.Style = accentStyle;
        }

        // A button with child items opens its flyout and gets no click handler, so the parent
        // model's own command never runs.
        if (model.MenuItems is { Count: > 0 } children)
        {
            var menu = new MenuFlyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft };
            foreach (var entry in children)
                menu.Items.Add(BuildMenuEntry(entry, raise));

            button.Flyout = menu;
        }
        else
        {
            // Read the clicked model from the button's Tag so in-place
            // refreshes are picked up; fall back to the original model.
            button.Click += (_, _) => raise(button.Tag as SchedulerToolbarButton ?? model);
        }

        return button;
    }

    /// <summary>
    /// Builds the overflow DropDownButton's menu item — a plain item (with a
    /// left-side Icon when the model has one), or a cascading
    /// <see cref="MenuFlyoutSubItem"/> when the model has
    /// <see cref="SchedulerToolbarButton.MenuItems"/> — routing a child item's
    /// click through the shared raise so custom/adornment buttons keep one
    /// event story.
    /// </summary>
    private MenuFlyoutItemBase BuildMenuItem(SchedulerToolbarButton model, Action<SchedulerToolbarButton> raise)
    {
        // Falls back to the tooltip so icon-only buttons still get readable text in the menu; with
        // neither, the row text is empty.
        var text = !string.IsNullOrEmpty(model.Label) ? model.Label! : model.Tooltip ?? string.Empty;
        if (model.MenuItems is { Count: > 0 } children)
        {
            // Submenu parent has no direct click of its own — the children
            // run their commands.
            var submenu = new MenuFlyoutSubItem
            {
                Text = text,
                IsEnabled = model.IsEnabled,
                Icon = BuildMenuIcon(model),
            };
            foreach (var entry in children)
                submenu.Items.Add(BuildMenuEntry(entry, raise));

            return submenu;
        }

        MenuFlyoutItem item = model.IsToggle
            ? new ToggleMenuFlyoutItem { IsChecked = model.IsChecked }
            : new MenuFlyoutItem();
        item.Text = text;
        item.IsEnabled = model.IsEnabled;
        item.Tag = model;
        item.Icon = BuildMenuIcon(model);
        // Same as BuildToolbarButton: read the model from Tag, falling back
        // to the original model.
        item.Click += (_, _) => raise(item.Tag as SchedulerToolbarButton ?? model);

        return item;
    }

    /// <summary>
    /// Builds one flat menu row — a glyph icon followed by the label —
    /// firing <paramref name="raise"/> with the entry when picked. Used for
    /// submenu children.
    /// </summary>
    private MenuFlyoutItem BuildMenuEntry(SchedulerToolbarButton entry, Action<SchedulerToolbarButton> raise)
    {
        var item = new MenuFlyoutItem
        {
            Text = !string.IsNullOrEmpty(entry.Label) ? entry.Label! : entry.Tooltip ?? string.Empty,
            IsEnabled = entry.IsEnabled,
        };
        if (!string.IsNullOrEmpty(entry.Glyph))
        {
            item.Icon = new FontIcon
            {
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                Glyph = entry.Glyph!,
            };
        }

        // Submenu children capture the entry itself instead of reading a Tag, so in-place enabled
        // refreshes do not reach them.
        item.Click += (_, _) => raise(entry);
        return item;
    }

    /// <summary>
    /// Installs the host's custom buttons in the custom-button panel. Each
    /// fires <see cref="CustomButtonClicked"/>.
    /// </summary>
    public void SetCustomButtons(IReadOnlyList<SchedulerToolbarButton> buttons)
    {
        // Custom buttons are always rebuilt; there is no enabled-only fast path as adornments
        // have.
        CustomButtonPanel.Children.Clear();
        foreach (var model in buttons)
            CustomButtonPanel.Children.Add(BuildToolbarButton(model, RaiseCustom));

        ApplyResponsiveLayout(ActualWidth);
    }

    /// <summary>
    /// Installs host content in the trailing presenter; null hides it.
    /// </summary>
    public void SetTrailingContent(UIElement? content)
    {
        TrailingContentPresenter.Content = content;
        TrailingContentPresenter.Visibility = content is null ? Visibility.Collapsed : Visibility.Visible;
        ApplyResponsiveLayout(ActualWidth);
    }

    /// <summary>
    /// Configures the tile-options flyout: one toggle per option, fired via
    /// <see cref="TileOptionToggled"/> when clicked. Empty options hide the
    /// button.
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
            // The menu item toggles its own check state; the handler reports the new state and
            // leaves the original option object untouched.
            item.Click += OnTileOptionChanged;
            TileOptionsMenu.Items.Add(item);
        }

        // This flag, not the button's visibility, is what the overflow pass reads, because that
        // pass resets visibility each time.
        _hasTileOptions = options.Count > 0;
        TilesButton.Visibility = _hasTileOptions ? Visibility.Visible : Visibility.Collapsed;
        ApplyResponsiveLayout(ActualWidth);
    }

    private void OnTileOptionChanged(object sender, RoutedEventArgs e)
    {
        if (sender is not ToggleMenuFlyoutItem { Tag: SchedulerTileOption option } item)
            return;

        // A fresh option is raised with the item's current check state, so the host receives the
        // new value while the stored Tag keeps the value it was built with.
        TileOptionToggled?.Invoke(this, new SchedulerTileOption
        {
            Key = option.Key,
            Label = option.Label,
            IsOn = item.IsChecked,
        });
    }

    /// <summary>
    /// Syncs the active-view picker. Call from the host when the view changes
    /// programmatically (mode collapse etc.).
    /// </summary>
    public void SetActiveView(SchedulerView view)
    {
        var tag = view.ToString();

        // Exactly one segmented toggle ends up checked; an unknown view unchecks all of them.
        foreach (var toggle in _toggles)
            toggle.IsChecked = toggle.Tag as string == tag;

        // Selecting the combo item raises SelectionChanged; the flag keeps OnViewComboChanged from
        // firing ViewSelected back at the host for a programmatic change.
        _suppress = true;
        foreach (var item in ViewCombo.Items)
        {
            if (item is ComboBoxItem comboItem && comboItem.Tag as string == tag)
            {
                ViewCombo.SelectedItem = comboItem;
                break;
            }
        }
        _suppress = false;
    }

    /// <summary>
    /// Records the currently visible dates. Times are dropped, duplicates
    /// collapse and the dates sort, so "first"/"last" mean calendar order;
    /// an empty list falls back to today.
    /// </summary>
    public void SetCurrentDates(IReadOnlyList<DateTime> dates)
    {
        // For example 3 Mar 14:00, 1 Mar 09:00 and 3 Mar 08:00 become 1 Mar and 3 Mar.
        var ordered = dates
            .Select(d => d.Date)
            .Distinct()
            .OrderBy(d => d)
            .ToArray();

        // Never left empty, so code reading the first or last date needs no empty check.
        _currentDates = ordered.Length > 0 ? ordered : [DateTime.Today];
    }

    /// <summary>
    /// Syncs the grouping-mode segmented control (By Resource | By Date) with
    /// the host's grid — used when grouping is toggled programmatically.
    /// </summary>
    public void SetGroupMode(SchedulerGroupMode mode)
    {
        // Each Set* method raises the suppress flag around control updates so the change handlers
        // do not echo host-driven values back as user edits.
        _suppress = true;
        GroupResDateRadio.IsChecked = mode == SchedulerGroupMode.ByResource;
        GroupDateResRadio.IsChecked = mode == SchedulerGroupMode.ByDay;
        _suppress = false;
    }

    /// <summary>
    /// Syncs the "Hide idle resources" switch with the host's toggle — used
    /// when the idle filter is toggled programmatically.
    /// </summary>
    public void SetHideIdle(bool hide)
    {
        _suppress = true;
        HideIdleSwitch.IsOn = hide;
        _suppress = false;
    }

    /// <summary>
    /// Syncs the "Show tiles" switch with the host's toggle — used when the
    /// tile strip visibility toggles programmatically.
    /// </summary>
    public void SetShowTiles(bool show)
    {
        _suppress = true;
        ShowTilesSwitch.IsOn = show;
        _suppress = false;
    }

    /// <summary>
    /// Syncs the tick pickers and the zoom slider
    /// (<see cref="TimeIncrementConfig.PixelsPerMinute"/>) with the host's
    /// increment.
    /// </summary>
    public void SetTimeIncrement(TimeIncrementConfig increment)
    {
        _suppress = true;
        SelectByTag(MajorTickCombo, (int)increment.MajorTick.TotalMinutes);
        SelectByTag(MinorTickCombo, (int)increment.MinorTick.TotalMinutes);
        ZoomSlider.Value = increment.PixelsPerMinute;
        _suppress = false;
    }

    /// <summary>
    /// Syncs the column-width slider with the host's
    /// <see cref="SchedulerOptionsModel.ColumnMinWidth"/>.
    /// </summary>
    public void SetColumnMinWidth(double width)
    {
        _suppress = true;
        ColumnWidthSlider.Value = width;
        _suppress = false;
    }

    /// <summary>
    /// Syncs the corner-radius slider with the host's
    /// <see cref="SchedulerOptionsModel.CornerRadius"/>.
    /// </summary>
    public void SetCornerRadius(double radius)
    {
        _suppress = true;
        CornerRadiusSlider.Value = radius;
        _suppress = false;
    }

    /// <summary>
    /// Syncs the first-day-of-week picker with the host's
    /// <see cref="SchedulerOptionsModel.FirstDayOfWeek"/>.
    /// </summary>
    public void SetFirstDayOfWeek(DayOfWeek day)
    {
        // The field is stored outside the suppressed block and stays set even if no combo item
        // carries this day's tag.
        _firstDay = day;
        _suppress = true;
        SelectByTag(FirstDayCombo, (int)day);
        _suppress = false;
    }

    /// <summary>
    /// Syncs the work-hours pickers with the host's
    /// <see cref="SchedulerOptionsModel.WorkStart"/>/<see cref="SchedulerOptionsModel.WorkEnd"/>.
    /// </summary>
    public void SetWorkHours(TimeSpan start, TimeSpan end)
    {
        _suppress = true;
        SelectByTag(WorkStartCombo, (int)start.TotalMinutes);
        SelectByTag(WorkEndCombo, (int)end.TotalMinutes);
        _suppress = false;
    }

    /// <summary>
    /// Toggles the grouping section's visibility, for hosts without
    /// per-resource columns where its options would do nothing.
    /// </summary>
    public void SetResourceOptionsVisible(bool visible)
        => GroupingSection.Visibility = visible ? Visibility.Visible : Visibility.Collapsed;

    private void OnPrev(object sender, RoutedEventArgs e) => PreviousClicked?.Invoke(this, EventArgs.Empty);
    private void OnNext(object sender, RoutedEventArgs e) => NextClicked?.Invoke(this, EventArgs.Empty);
    private void OnToday(object sender, RoutedEventArgs e) => TodayClicked?.Invoke(this, EventArgs.Empty);

    private void OnViewClick(object sender, RoutedEventArgs e)
    {
        // OnViewClick has no suppress check because programmatic toggle changes do not raise
        // Click.
        if (sender is ToggleButton { Tag: string tag } && Enum.TryParse<SchedulerView>(tag, out var view))
        {
            SetActiveView(view);
            ViewSelected?.Invoke(this, view);
        }
    }

    private void OnViewComboChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppress)
            return;

        if (ViewCombo.SelectedItem is ComboBoxItem { Tag: string tag } && Enum.TryParse<SchedulerView>(tag, out var view))
        {
            SetActiveView(view);
            ViewSelected?.Invoke(this, view);
        }
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        => ApplyResponsiveLayout(e.NewSize.Width);

    /// <summary>
    /// Below <see cref="NarrowThreshold"/> the segmented view control makes
    /// way for the view ComboBox and the adornments leave the inline row;
    /// then the overflow pass runs.
    /// </summary>
    private void ApplyResponsiveLayout(double width)
    {
        // A width of zero or less arrives before the first layout; measuring against it would
        // collapse everything, so the pass waits for a real size.
        if (width <= 0)
            return;

        var narrow = width < NarrowThreshold;

        ViewSegmented.Visibility = narrow ? Visibility.Collapsed : Visibility.Visible;
        ViewCombo.Visibility = narrow ? Visibility.Visible : Visibility.Collapsed;

        // Adornments stay inline only on wide layouts; at narrow widths they start in the dropdown
        // before the fit is checked.
        UpdateOverflow(width, !narrow);
    }

    private void ShowAdornmentsInline(bool inline)
    {
        var any = _adornments.Count > 0;
        // With no adornments, both the inline panel and the dropdown stay hidden whatever the
        // mode.
        AdornmentGroupPanel.Visibility = any && inline ? Visibility.Visible : Visibility.Collapsed;
        AdornmentDropdown.Visibility = any && !inline ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Progressive collapse: restore everything, then, while the toolbar does
    /// not fit, move inline adornments into their dropdown, show the overflow
    /// button and move the <see cref="CollapseCandidates"/> into the overflow
    /// menu one by one.
    /// </summary>
    private void UpdateOverflow(double width, bool adornmentsInline)
    {
        // Every pass starts from the fully expanded state, so widening the toolbar brings
        // collapsed elements back; without this reset an element once hidden would stay in the
        // overflow menu.
        OverflowMenu.Items.Clear();
        TodayButton.Visibility = Visibility.Visible;
        foreach (var button in CustomButtonPanel.Children.OfType<UIElement>())
            button.Visibility = Visibility.Visible;
        TilesButton.Visibility = _hasTileOptions ? Visibility.Visible : Visibility.Collapsed;
        SettingsButton.Visibility = Visibility.Visible;

        // Measured widths depend on visibility, so the overflow button and the adornment mode must
        // be set before the first fit check.
        OverflowButton.Visibility = Visibility.Collapsed;
        ShowAdornmentsInline(adornmentsInline);

        if (Fits(width))
            return;

        // Adornments collapse as a bundle before anything else does; if none
        // exist we go straight to the overflow button.
        if (adornmentsInline && _adornments.Count > 0)
        {
            ShowAdornmentsInline(false);
            if (Fits(width))
                return;
        }

        OverflowButton.Visibility = Visibility.Visible;

        // Candidates are moved one at a time and the fit is re-measured before each move, so only
        // as many elements leave the row as the width requires.
        foreach (var element in CollapseCandidates())
        {
            if (Fits(width))
                return;

            CollapseToMenu(element);
        }
    }

    /// <summary>
    /// Whether the nav block, the right cluster and any trailing content fit
    /// in <paramref name="toolbarWidth"/>.
    /// </summary>
    private bool Fits(double toolbarWidth)
    {
        // Unbounded measure yields each panel's natural width rather than the width the layout
        // granted it, which is what decides whether everything fits.
        var measureAll = new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity);
        NavPanel.Measure(measureAll);
        RightPanel.Measure(measureAll);

        // Host trailing content (e.g. a loading spinner) sits beside the
        // right cluster; measure it too so the overflow logic accounts for
        // its width. When Visibility is Collapsed it contributes 0.
        var trailingWidth = 0d;
        // A collapsed presenter is not measured, so stale desired size from an earlier measure
        // never counts.
        if (TrailingContentPresenter.Visibility == Visibility.Visible)
        {
            TrailingContentPresenter.Measure(measureAll);
            trailingWidth = TrailingContentPresenter.DesiredSize.Width;
        }

        // 12 + 16 = 28 pixels are reserved, so a toolbar 500 wide fits only when the panels and
        // trailing content sum to 472 or less.
        const double pageMargin = 12 + 16; // toolbar Padding total + Grid padding
        var columnSum =
            NavPanel.DesiredSize.Width + RightPanel.DesiredSize.Width
            + trailingWidth + pageMargin;
        return columnSum <= toolbarWidth;
    }

    /// <summary>
    /// Collapse order (most expendable first): custom buttons in panel
    /// order, then Today, then the visible view picker (combo or segmented),
    /// tiles, settings.
    /// </summary>
    private IEnumerable<FrameworkElement> CollapseCandidates()
    {
        foreach (var button in CustomButtonPanel.Children.OfType<Button>())
            yield return button;
        yield return TodayButton;
        // Only the picker currently shown is offered, since collapsing the hidden one would free
        // no width.
        yield return ViewCombo.Visibility == Visibility.Visible ? ViewCombo : ViewSegmented;
        if (_hasTileOptions)
            yield return TilesButton;
        yield return SettingsButton;
        // The adornment dropdown goes last.
        if (_adornments.Count > 0)
            yield return AdornmentDropdown;
    }
}
