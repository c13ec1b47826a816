using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using System.Diagnostics.CodeAnalysis;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Controls;

/// <summary>
/// A Keypirinha / Wox style suggest box for lookup columns: one inline box where
/// every keystroke filters the list beneath it, with an explicit chevron / click
/// that opens the (group-filtered) full list.
/// </summary>
/// <remarks>
/// The vocabulary - group toggles, "include inactive" - lives here as a reusable
/// component instead of being re-built in every grid / form that uses one.
/// Filter state (which groups are visible, whether inactive rows count) is
/// persisted per control in local settings, keyed by `PersistenceKey`.
/// </remarks>
public sealed partial class LookupSuggestBox : UserControl
{
    private const string SettingsPrefix = "LookupSuggestBox.";

    private bool _includeInactive;
    private bool _settingsLoaded;
    private int? _selectedId;
    private string? _selectedFallbackName;
    private bool _suppressTextChanged;

    // The text last written by ShowSelection. TextChanged sometimes fires after
    // the programmatic Box.Text assignment has returned (some TextChangedReason
    // values are queued), even inside a suppress window - which reads the
    // selection as a user edit and opens the dropdown. A raw assignment is never
    // a user edit, so anything equal to it is dismissed.
    private string? _programmaticText;
    private bool _suppressOpenOnFocus;
    private bool _openRequested;

    public LookupSuggestBox()
    {
        InitializeComponent();

        IsEnabledChanged += (_, _) =>
        {
            // The inner box and button are disabled along with the control. An open list is closed
            // so it cannot be used while disabled.
            Box.IsEnabled = IsEnabled;
            DropButton.IsEnabled = IsEnabled;
            if (!IsEnabled)
            {
                CloseDropdown();
            }
        };
        Anchor.SizeChanged += (_, _) =>
        {
            // A pending RequestOpen may have been blocked by a zero width; a size change gives it
            // another try.
            if (_openRequested)
            {
                ScheduleRequestedOpen();
            }
        };
        // ShowSelectedGroupTag is a plain property, not a dependency property. It may be set after
        // construction, so the row visibility is recomputed once the control is loaded.
        Loaded += (_, _) => UpdateLabelRow();
    }

    private IReadOnlyList<LookupOption> _options = [];
    /// <summary>
    /// Case-insensitive, matching the Distinct comparer used to build the toggles. A saved "North"
    /// therefore also hides options whose group is spelled "north".
    /// </summary>
    private readonly HashSet<string> _hiddenGroups = new(StringComparer.CurrentCultureIgnoreCase);
    private string _filterText = string.Empty;

    public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
        nameof(Header), typeof(string), typeof(LookupSuggestBox),
        new PropertyMetadata(null, (d, e) =>
        {
            var box = (LookupSuggestBox)d;
            box.HeaderText.Text = e.NewValue as string ?? string.Empty;
            box.UpdateLabelRow();
        }));

    public static readonly DependencyProperty PlaceholderTextProperty = DependencyProperty.Register(
        nameof(PlaceholderText), typeof(string), typeof(LookupSuggestBox),
        new PropertyMetadata(null, (d, e) =>
            ((LookupSuggestBox)d).Box.PlaceholderText = e.NewValue as string ?? string.Empty));

    /// <summary>Optional caption shown above the inline box; the popup itself stays label-free.</summary>
    public string? Header
    {
        get => (string?)GetValue(HeaderProperty);
        set => SetValue(HeaderProperty, value);
    }

    public string? PlaceholderText
    {
        get => (string?)GetValue(PlaceholderTextProperty);
        set => SetValue(PlaceholderTextProperty, value);
    }

    // Collapse the caption row when there's nothing for it - the header text
    // and/or the selected record's group tag. Otherwise the empty row
    // reads as a big gap between this control and the form's own label.
    private void UpdateLabelRow() => LabelRow.Visibility =
        string.IsNullOrEmpty(Header) && !ShowSelectedGroupTag ? Visibility.Collapsed : Visibility.Visible;

    /// <summary>Show the "Group" toggle row (built from the distinct group names in the loaded options).</summary>
    public bool ShowGroupFilter { get; set; }

    /// <summary>Show the "Include inactive" toggle.</summary>
    public bool ShowInactiveToggle { get; set; }

    /// <summary>Chip the selected row's group name after the box, so it stays visible while typing.</summary>
    public bool ShowSelectedGroupTag { get; set; }

    /// <summary>
    /// Stable id used to persist the toggle state (e.g. `"Unit"` for the Unit
    /// enterprise grid). Per-user filter preference, not tenant config.
    /// </summary>
    public string? PersistenceKey { get; set; }

    public int? SelectedId => _selectedId;
    public LookupOption? SelectedOption => _options.FirstOrDefault(o => o.Id == _selectedId);

    /// <summary>Raised when the user picks a row. The form writes whatever fields it wants back into its model in the handler.</summary>
    public event EventHandler<LookupOption>? SelectionCommitted;

    public void SetOptions(IEnumerable<LookupOption> options)
    {
        _options = options.ToList();
        LoadSettings();
        BuildFilterRow();
        ShowSelection();
        RefreshSuggestions();
        if (_openRequested)
        {
            // This often happens during DataGrid cell validation, while focus is
            // still in that transient cell editor. Defer the focus+popup work so it
            // does not collide with the grid's commit/revalidate pass.
            ScheduleRequestedOpen();
        }
    }

    public void RequestOpen()
    {
        _openRequested = true;
        ScheduleRequestedOpen();
    }

    public void CancelRequestedOpen() => _openRequested = false;

    private void ScheduleRequestedOpen() =>
        // Use two cycles: command-palette choices often resolve on the same pass
        // as options load, and the grid may still be finishing its current cycle.
        // This is intentionally quiet: no toast, snackbar, or visible busy chrome.
        DispatcherQueue.TryEnqueue(() =>
        {
            DispatcherQueue.TryEnqueue(TryOpenRequested);
        });

    private void TryOpenRequested()
    {
        if (!_openRequested)
        {
            return;
        }
        // Returning here leaves _openRequested set. Anchor.SizeChanged and the next SetOptions
        // both call ScheduleRequestedOpen again, so the open is retried once layout or options
        // arrive.
        if (!IsEnabled || _options.Count == 0 || Anchor.ActualWidth <= 0 || XamlRoot == null)
        {
            // Options or layout arrive later; both re-fire the request.
            return;
        }
        // The flag is cleared before focusing, so the retries above cannot open the list a second
        // time.
        _openRequested = false;
        // Programmatic focus would otherwise reach Box_GotFocus and run OpenFullList before the
        // call below does.
        _suppressOpenOnFocus = true;
        var focused = Box.Focus(FocusState.Programmatic);
        _suppressOpenOnFocus = false;
        if (!focused)
        {
            return;
        }
        OpenFullList();
    }

    public void SetSelection(int? id, string? fallbackName = null)
    {
        // An id of 0 is treated the same as null, so SetSelection(0) clears the selection rather
        // than looking for an option whose Id is 0.
        _selectedId = id is { } v && v != 0 ? v : null;
        _selectedFallbackName = fallbackName;
        ShowSelection();
    }

    private string SelectedText()
    {
        if (_selectedId == null)
        {
            return string.Empty;
        }
        // If the id is not among the loaded options, the fallback name is shown instead. With no
        // usable fallback, id 42 displays as "(#42)", so a selection is never shown as an empty
        // box.
        return SelectedOption?.Name
            ?? (string.IsNullOrWhiteSpace(_selectedFallbackName) ? $"(#{_selectedId})" : _selectedFallbackName);
    }

    private void ShowSelection()
    {
        _filterText = string.Empty;
        _programmaticText = SelectedText();
        // The try/finally resets the suppress flag even if assigning Text throws, so later user
        // edits are still handled.
        _suppressTextChanged = true;
        try
        {
            Box.Text = _programmaticText;
        }
        finally
        {
            _suppressTextChanged = false;
        }

        // Hiding the tag with Opacity instead of Visibility keeps its space reserved, so the label
        // row does not reflow when a selection changes.
        var tag = ShowSelectedGroupTag ? SelectedOption?.Group : null;
        GroupTagText.Text = tag ?? string.Empty;
        GroupTag.Opacity = !string.IsNullOrWhiteSpace(tag) ? 1 : 0;
    }

    private IEnumerable<LookupOption> VisibleOptions()
    {
        var filter = _filterText.Trim();
        // Options with a null Group are never hidden by the group toggles; only the inactive and
        // text filters apply to them.
        return _options.Where(o => (_includeInactive || !o.IsInactive)
            && (o.Group == null || !_hiddenGroups.Contains(o.Group))
            && (filter.Length == 0
                || o.Name.Contains(filter, StringComparison.CurrentCultureIgnoreCase)));
    }

    private void RefreshSuggestions()
    {
        // Grouped options get a header row per group; ungrouped ones are a flat list.
        var rows = new List<LookupSuggestRow>();
        if (_options.Any(o => o.Group != null))
        {
            // Options without a group are collected under the key "", so they get a header row
            // with empty text. GroupBy keeps the order in which each group first appears among the
            // visible options.
            foreach (var group in VisibleOptions().GroupBy(o => o.Group ?? string.Empty))
            {
                rows.Add(LookupSuggestRow.ForHeader(group.Key));
                rows.AddRange(group.Select(LookupSuggestRow.ForOption));
            }
        }
        else
        {
            rows.AddRange(VisibleOptions().Select(LookupSuggestRow.ForOption));
        }

        ResultsList.ItemsSource = rows;
        // The current selection is preferred only while no filter is typed. While filtering, the
        // first matching option is highlighted, so Enter commits the top hit.
        var target = rows.FirstOrDefault(r => r.Option is { } o && _filterText.Trim().Length == 0
            && o.Id == _selectedId);
        // This skips header rows. When nothing is visible, target stays null and the list has no
        // selection.
        target ??= rows.FirstOrDefault(r => r.Option != null);
        ResultsList.SelectedItem = target;
        if (target is not null && DropPopup.IsOpen)
        {
            ResultsList.ScrollIntoView(target);
        }
    }

    /// <summary>
    /// Opens slightly below the control, not directly over it: a directly
    /// covering popup swallows the pointer, so the box would only get focus on
    /// the second click after closing. 2dp keeps it visually attached.
    /// </summary>
    private void OpenDropdown()
    {
        if (!IsEnabled || Anchor.ActualWidth <= 0 || XamlRoot == null)
        {
            return;
        }
        // The list is at least 280 wide, so narrow grid cells still show readable rows.
        DropContent.MinWidth = Math.Max(280, Anchor.ActualWidth);
        // At least as wide as the field, otherwise sized to its own content.
        DropContent.Width = double.NaN;
        DropPopup.VerticalOffset = Anchor.ActualHeight + 2;
        DropPopup.IsOpen = true;
        if (ResultsList.SelectedItem is { } initial)
        {
            ResultsList.ScrollIntoView(initial);
        }
    }

    private void OpenFullList()
    {
        _filterText = string.Empty;
        RefreshSuggestions();
        OpenDropdown();
    }

    private void CloseDropdown() => DropPopup.IsOpen = false;

    private void Commit(LookupOption opt)
    {
        _selectedId = opt.Id;
        _selectedFallbackName = null;
        CloseDropdown();
        ShowSelection();
        // Without this suppression, focusing the box after a commit would reopen the full list
        // through Box_GotFocus.
        _suppressOpenOnFocus = true;
        Box.Focus(FocusState.Programmatic);
        _suppressOpenOnFocus = false;
        // The committed name is selected so the next keystroke replaces it.
        Box.SelectAll();
        SelectionCommitted?.Invoke(this, opt);
    }

    private void Box_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_suppressTextChanged)
        {
            return;
        }
        // A programmatic assignment was queued and is arriving now, outside its
        // suppress window - consume it rather than treat it as a user edit.
        if (_programmaticText != null && string.Equals(Box.Text, _programmaticText, StringComparison.Ordinal))
        {
            return;
        }
        // A real edit ends the programmatic window. After the user types, retyping the exact
        // selected name still counts as an edit and filters the list.
        _programmaticText = null;
        _filterText = Box.Text ?? string.Empty;
        RefreshSuggestions();
        OpenDropdown();
    }

    // Focus from the user opens the full list and selects the text, so a typed
    // character replaces the current name rather than inserting into it.
    private void Box_GotFocus(object sender, RoutedEventArgs e)
    {
        // Focus can be requested by DropButton_Click itself (`Box.Focus(...)`):
        // re-entering OpenFullList there toggles the popup back open after the
        // button handler closed it. We're already open in that case.
        if (_suppressOpenOnFocus || DropPopup.IsOpen || Box.FocusState == FocusState.Programmatic)
        {
            return;
        }
        OpenFullList();
        Box.SelectAll();
    }

    private void DropButton_Click(object sender, RoutedEventArgs e)
    {
        // The chevron acts as a toggle. Closing through it also discards any typed filter and
        // restores the selected name.
        if (DropPopup.IsOpen)
        {
            CloseDropdown();
            ShowSelection();
            return;
        }
        OpenFullList();
        // The list is already open here; suppressing focus handling keeps Box_GotFocus from
        // running OpenFullList a second time.
        _suppressOpenOnFocus = true;
        Box.Focus(FocusState.Programmatic);
        _suppressOpenOnFocus = false;
    }

    // Up/Down move through the rows (skipping group headers), Enter commits the
    // highlighted row and Escape reverts to the current selection.
    private void Box_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        switch (e.Key)
        {
            case Windows.System.VirtualKey.Down:
            case Windows.System.VirtualKey.Up:
                e.Handled = true;
                if (!DropPopup.IsOpen)
                {
                    // The first arrow press only opens the list; it does not also move the
                    // highlight.
                    OpenFullList();
                    return;
                }
                MoveSelection(e.Key == Windows.System.VirtualKey.Down ? 1 : -1);
                break;
            case Windows.System.VirtualKey.Enter:
                if (DropPopup.IsOpen)
                {
                    // Enter is consumed only while the list is open. Otherwise it passes on, for
                    // example to a grid's commit.
                    e.Handled = true;
                    if (ResultsList.SelectedItem is LookupSuggestRow { Option: { } opt })
                    {
                        Commit(opt);
                    }
                }
                break;
            case Windows.System.VirtualKey.Escape:
                if (DropPopup.IsOpen)
                {
                    // Escape is marked handled only while the list is open, so a closed picker
                    // lets Escape reach the form or grid.
                    e.Handled = true;
                    CloseDropdown();
                    ShowSelection();
                }
                break;
        }
    }

    private void MoveSelection(int direction)
    {
        if (ResultsList.ItemsSource is not List<LookupSuggestRow> rows || rows.Count == 0)
        {
            return;
        }

        // With nothing selected, Down starts at the first row and Up at the last row.
        var index = ResultsList.SelectedIndex < 0
            ? (direction > 0 ? 0 : rows.Count - 1)
            : ResultsList.SelectedIndex + direction;
        // Header rows (Option == null) are stepped over in the direction of travel. If only
        // headers lie beyond the edge, index runs out of range and the selection stays where it
        // was.
        while (index >= 0 && index < rows.Count && rows[index].Option == null)
        {
            index += direction;
        }

        if (index >= 0 && index < rows.Count)
        {
            ResultsList.SelectedIndex = index;
            ResultsList.ScrollIntoView(rows[index]);
        }
    }

    private void ResultsList_ItemClick(object sender, ItemClickEventArgs e)
    {
        if (e.ClickedItem is LookupSuggestRow { Option: { } opt })
        {
            Commit(opt);
        }
    }

    // Close when focus leaves both the box and the dropdown, not just the box - clicking a popup row hands focus elsewhere.
    private void AnyPart_LostFocus(object sender, RoutedEventArgs e) =>
        DispatcherQueue.TryEnqueue(() =>
        {
            // Deferred so the new focus target is known; a move into the popup
            // must not close it.
            if (XamlRoot is not { } root)
            {
                return;
            }
            var focused = FocusManager.GetFocusedElement(root) as DependencyObject;
            if (IsWithin(focused, Box) || IsWithin(focused, DropContent))
            {
                return;
            }
            CloseDropdown();
            // Revert an uncommitted edit or a pending filter to the selected name.
            if (!string.Equals(Box.Text, SelectedText(), StringComparison.Ordinal)
                || _filterText.Length > 0)
            {
                ShowSelection();
            }
        });

    private static bool IsWithin(DependencyObject? element, DependencyObject ancestor)
    {
        // This walks visual parents, so focus on any element nested inside the box or the list
        // counts as focus within the control.
        for (var current = element; current != null; current = VisualTreeHelper.GetParent(current))
        {
            if (ReferenceEquals(current, ancestor))
            {
                return true;
            }
        }
        return false;
    }

    // Rebuilt per SetOptions (the group vocabulary differs by column), so any
    // persisted state is applied here and to nothing else.
    private void BuildFilterRow()
    {
        // Clearing first means toggles left over from a previous option set never linger.
        FilterRow.Children.Clear();

        var groupRun = new List<ToggleButton>();
        if (ShowGroupFilter)
        {
            // Only the first spelling of each group, in option order, becomes a toggle label.
            foreach (var group in _options.Select(o => o.Group).OfType<string>()
                         .Distinct(StringComparer.CurrentCultureIgnoreCase))
            {
                var toggle = MakeToggle(group, !_hiddenGroups.Contains(group));
                toggle.Click += (_, _) =>
                {
                    if (toggle.IsChecked == true)
                    {
                        _hiddenGroups.Remove(group);
                    }
                    else
                    {
                        _hiddenGroups.Add(group);
                    }
                    OnFilterChanged();
                };
                groupRun.Add(toggle);
            }
        }

        var inactiveRun = new List<ToggleButton>();
        if (ShowInactiveToggle)
        {
            var inactive = MakeToggle("Include inactive", _includeInactive);
            inactive.Click += (_, _) =>
            {
                _includeInactive = inactive.IsChecked == true;
                OnFilterChanged();
            };
            inactiveRun.Add(inactive);
        }

        // One horizontal stack keeps the runs together at their natural width.
        var bar = new StackPanel { Orientation = Orientation.Horizontal };
        AddRun(bar, groupRun);
        // The divider is added only when both runs exist, so a lone run has no stray separator.
        if (groupRun.Count > 0 && inactiveRun.Count > 0)
        {
            var divider = new Border { Width = 1, Margin = new Thickness(8, 3, 8, 3) };
            ThemeResourceLookup.Track(divider, () =>
                divider.Background = ThemeResourceLookup.GetBrush(divider, "DividerStrokeColorDefaultBrush"));
            bar.Children.Add(divider);
        }
        AddRun(bar, inactiveRun);
        if (bar.Children.Count > 0)
        {
            FilterRow.Children.Add(bar);
        }

        FilterRow.Visibility = FilterRow.Children.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// One joined segment: square inner edges, the run's outer edges take the
    /// control radius. Every segment draws its top, right and bottom border; only
    /// the first draws a left one, so neighbours share a single line.
    /// </summary>
    private static void AddRun(Panel bar, List<ToggleButton> run)
    {
        for (var i = 0; i < run.Count; i++)
        {
            var first = i == 0;
            var last = i == run.Count - 1;
            // CornerRadius takes TopLeft, TopRight, BottomRight, BottomLeft. A run of one toggle
            // is both first and last, so it gets all four corners rounded.
            run[i].CornerRadius = new CornerRadius(first ? 4 : 0, last ? 4 : 0, last ? 4 : 0, first ? 4 : 0);
            run[i].BorderThickness = new Thickness(first ? 1 : 0, 1, 1, 1);
            bar.Children.Add(run[i]);
        }
    }

    private static ToggleButton MakeToggle(string text, bool isChecked) => new()
    {
        Content = text,
        IsChecked = isChecked,
        IsTabStop = false,
        AllowFocusOnInteraction = false,
        Padding = new Thickness(8, 2, 8, 2),
        MinHeight = 0,
        FontSize = (double)Application.Current.Resources["GaltaroFontSizeBody"]
    };

    private void OnFilterChanged()
    {
        SaveSettings();
        RefreshSuggestions();
    }

    private string? SettingsKey()
    {
        if (string.IsNullOrWhiteSpace(PersistenceKey))
        {
            return null;
        }
        // Per user & company, like every other tenant-scoped store in the shell.
        // The region's services are preferred, falling back to the app-global
        // container; a missing tenant or user is written as a placeholder.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        var client = services?.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();
        var tenant = client?.GaltaroTenant?.TenantKey;
        var user = client?.UserName;
        // For example, PersistenceKey "Unit", tenant "t1" and user "u1" give
        // "LookupSuggestBox.Unit.t1:u1". Without a PersistenceKey, nothing is saved or loaded.
        return $"{SettingsPrefix}{PersistenceKey}.{(string.IsNullOrWhiteSpace(tenant) ? "__notenant" : tenant)}:{(string.IsNullOrWhiteSpace(user) ? "__nouser" : user)}";
    }

    private void LoadSettings()
    {
        // Settings are read only on the first SetOptions. Later calls keep the in-memory toggle
        // state, which SaveSettings has already written back.
        if (_settingsLoaded)
        {
            return;
        }
        _settingsLoaded = true;
        try
        {
            if (SettingsKey() is not { } key
                || ApplicationData.Current.LocalSettings.Values[key] is not string raw)
            {
                return;
            }
            // The stored format is "inactive=0|hidden=g1;g2". Entries without "=" are skipped, and
            // unknown keys are ignored.
            foreach (var part in raw.Split('|', StringSplitOptions.RemoveEmptyEntries))
            {
                var kv = part.Split('=', 2);
                if (kv.Length != 2)
                {
                    continue;
                }
                if (kv[0] == "inactive")
                {
                    _includeInactive = kv[1] == "1";
                }
                else if (kv[0] == "hidden")
                {
                    foreach (var g in kv[1].Split(';', StringSplitOptions.RemoveEmptyEntries))
                    {
                        _hiddenGroups.Add(Uri.UnescapeDataString(g));
                    }
                }
            }
        }
        catch
        {
            // Corrupt settings shouldn't stop the picker; defaults apply.
        }
    }

    private void SaveSettings()
    {
        try
        {
            if (SettingsKey() is not { } key)
            {
                return;
            }
            // Group names are escaped, so a name containing ';', '|' or '=' cannot break the
            // format. For example, "A;B" is stored as "A%3BB" and unescaped again on load.
            var groups = string.Join(';', _hiddenGroups.Select(Uri.EscapeDataString));
            ApplicationData.Current.LocalSettings.Values[key] =
                $"inactive={(_includeInactive ? "1" : "0")}|hidden={groups}";
        }
        catch
        {
            // Best effort - losing a filter preference isn't worth breaking the picker.
        }
    }
}
