using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Path = Microsoft.UI.Xaml.Shapes.Path;
using Galtaro.Data.Dto.Search;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Theming;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Construction, theming, and flyouts shared by the Gantt's and the form grid's column-header buttons.
/// </summary>
public static class ColumnHeaderButtons
{
    /// <summary>The filter operators, in the order the operator combo boxes list them.</summary>
    public static readonly SearchFilterOperator[] Operators =
    {
        SearchFilterOperator.Contains, SearchFilterOperator.StartsWith, SearchFilterOperator.Equals,
        SearchFilterOperator.NotEquals, SearchFilterOperator.GreaterThan, SearchFilterOperator.GreaterThanOrEqual,
        SearchFilterOperator.LessThan, SearchFilterOperator.LessThanOrEqual,
        SearchFilterOperator.IsNull, SearchFilterOperator.NotNull,
    };

    /// <summary>
    /// Parallel to Operators by index; the combo boxes list these names and read SelectedIndex back
    /// into Operators, so both arrays must keep the same length and order.
    /// </summary>
    public static readonly string[] OperatorNames =
    {
        "contains", "starts with", "=", "≠", ">", "≥", "<", "≤", "blank", "not blank",
    };

    /// <summary>
    /// True for the two operators that take no value; their value box is disabled and apply passes
    /// a null value.
    /// </summary>
    public static bool IsValueless(SearchFilterOperator op)
        => op is SearchFilterOperator.IsNull or SearchFilterOperator.NotNull;

    /// <summary>A theme-tracking icon <see cref="Button"/> with a tooltip, in the resting state.</summary>
    public static Button Create(FrameworkElement content, string tooltip, FrameworkElement themeOwner)
    {
        // The theme brush is set below after the style, so a Foreground from the style never wins
        // over it.
        var button = new Button { Content = content };
        // A missing style resource leaves the button on its default style rather than throwing.
        if (Application.Current.Resources.TryGetValue("GaltaroHeaderIconButtonStyle", out var style)
            && style is Style s)
        {
            button.Style = s;
        }
        ToolTipService.SetToolTip(button, tooltip);
        // Every new button starts muted; callers flip it with SetActive when the column is sorted
        // or filtered.
        SetActive(button, false, themeOwner);
        return button;
    }

    /// <summary>Refresh a header button's active and resting icon colours from the current theme.</summary>
    public static void SetActive(Button button, bool active, FrameworkElement themeOwner)
    {
        // Both Foreground and a Path's Fill are set because a Path does not take its fill from the
        // button's Foreground.
        var brush = IconBrush(active, themeOwner);
        button.Foreground = brush;
        if (button.Content is Path path)
        {
            path.Fill = brush;
        }
    }

    /// <summary>The header button colours for the current theme — accent when active, muted otherwise.</summary>
    public static Brush IconBrush(bool active, FrameworkElement themeOwner)
    {
        // An unresolved theme service or an unlisted theme value falls to the default arm, which
        // follows the owner element's ActualTheme.
        var current = ServiceLocator.GetService<IUiAppThemeService>()?.Current;
        return current switch
        {
            UiAppTheme.HighContrastDark => Solid(active ? 0x1AEBFF : 0xFFFFFF),
            UiAppTheme.HighContrastLight => Solid(active ? 0x0A3D73 : 0x000000),
            UiAppTheme.Dark => Solid(active ? 0x4CA6FF : 0x8A9099),
            UiAppTheme.Light => Solid(active ? 0x0A84FF : 0x9AA0A6),
            _ => themeOwner.ActualTheme == ElementTheme.Dark
                ? Solid(active ? 0x4CA6FF : 0x8A9099)
                : Solid(active ? 0x0A84FF : 0x9AA0A6),
        };
    }

    /// <summary>
    /// Splits a 0xRRGGBB int into bytes, always opaque; 0x0A84FF gives R=0x0A, G=0x84, B=0xFF.
    /// </summary>
    private static SolidColorBrush Solid(int rgb)
        => new(Windows.UI.Color.FromArgb(0xFF, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb));

    /// <summary>
    /// A leaf icon from a static SVG path: shape markup built in code — no <c>CreateFromXaml</c>
    /// at runtime and no PathIcon.
    /// </summary>
    public static FrameworkElement FunnelIcon()
    {
        // Filled funnel, y-down: top bar, cone, narrow spout.
        const string Data = "M0,0 L12,0 L7.4,5.6 L7.4,12 L4.6,10 L4.6,5.6 Z";
        // Geometry is parsed from path markup with XamlBindingHelper; a fresh Path is built per
        // call, so one element is never shared between two buttons.
        var icon = new Path
        {
            Data = (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry), Data),
            Width = 13,
            Height = 13,
        };
        // Uniform stretch scales the 12-unit shape into the 13×13 box without distortion.
        icon.Stretch = Stretch.Uniform;
        icon.VerticalAlignment = VerticalAlignment.Center;
        return icon;
    }

    /// <summary>A resting sort icon path (both chevrons); <see cref="SortGeometry"/> swaps geometry when sorted.</summary>
    public static Path SortIcon()
    {
        var icon = new Path { Data = SortGeometry(false, false), Width = 11, Height = 11 };
        icon.Stretch = Stretch.Uniform;
        icon.VerticalAlignment = VerticalAlignment.Center;
        return icon;
    }

    /// <summary>Descending/ascending chevrons — both when idle, then only the active one.</summary>
    public static Geometry SortGeometry(bool active, bool descending)
    {
        // Down arrow descending (larger value first), up ascending (smaller first),
        // both when unsorted. Uniform-scaled.
        const string Both = "M5.5,0 L10,4 L1,4 Z M5.5,12 L1,8 L10,8 Z";
        const string Down = "M1,3 L10,3 L5.5,11 Z";
        const string Up = "M5.5,1 L10,9 L1,9 Z";
        // Inactive ignores descending and always shows both chevrons.
        var data = !active ? Both : descending ? Down : Up;
        return (Geometry)XamlBindingHelper.ConvertValue(typeof(Geometry), data);
    }

    /// <summary>
    /// The operator + value condition flyout, shared by both headers. <paramref name="currentOperator"/> and
    /// <paramref name="currentValue"/> are the column's existing condition or null; <paramref name="clear"/>
    /// runs from the flyout's Clear button.
    /// </summary>
    public static void ShowOperatorFilter(FrameworkElement anchor, string title,
        SearchFilterOperator? currentOperator, string currentValue,
        Action<SearchFilterOperator, string> apply, Action clear)
    {
        var panel = NewFilterPanel(title);
        var op = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, SelectedIndex = 0 };
        foreach (var name in OperatorNames) op.Items.Add(name);
        var value = new TextBox { PlaceholderText = "value" };
        if (currentOperator is { } current)
        {
            // An operator not in Operators (such as InList) gives IndexOf −1, which Max clamps to
            // the first entry, "contains".
            op.SelectedIndex = Math.Max(0, Array.IndexOf(Operators, current));
            value.Text = currentValue ?? string.Empty;
        }
        // Value-less operators make the box inert.
        void UpdateOperator()
        {
            // SelectedIndex can be −1 with no selection; clamping keeps the array index in range.
            var chosen = Operators[Math.Max(0, op.SelectedIndex)];
            value.IsEnabled = !IsValueless(chosen);
        }
        op.SelectionChanged += (_, _) => UpdateOperator();
        UpdateOperator();
        panel.Children.Add(op);
        panel.Children.Add(value);
        // Declared ahead so ApplyNow can capture it; it is assigned before any button or Enter key
        // can call ApplyNow.
        Flyout flyout = null!;
        void ApplyNow()
        {
            var chosen = Operators[Math.Max(0, op.SelectedIndex)];
            var text = value.Text?.Trim() ?? string.Empty;
            var valueless = IsValueless(chosen);
            // Hidden before the callback so a slow apply or clear does not leave the flyout open.
            flyout.Hide();
            // A value operator with empty or whitespace text clears the filter instead of applying
            // an empty condition.
            if (!valueless && text.Length == 0)
            {
                clear();
            }
            else
            {
                apply(chosen, valueless ? null : text);
            }
        }
        flyout = new Flyout { Content = panel };
        AddFilterButtons(panel, flyout, ApplyNow, clear);
        value.KeyDown += (_, e) =>
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                // Handled stops Enter from also reaching other handlers after the flyout closes.
                e.Handled = true;
                ApplyNow();
            }
        };
        flyout.ShowAt(anchor);
        // Focus goes to the value box after ShowAt so typing can start at once; for valueless
        // operators the box is disabled.
        value.Focus(FocusState.Programmatic);
    }

    public static StackPanel NewFilterPanel(string title)
    {
        var panel = new StackPanel { Spacing = 8, Padding = new Thickness(8), MinWidth = 260 };
        panel.Children.Add(new TextBlock
        {
            Text = title,
            Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"],
        });
        return panel;
    }

    /// <summary>
    /// The flyout shared by both headers' value pickers: the column's distinct values (loaded
    /// independently of the grid paging) as a tick-box list, optionally plus one operator condition.
    /// Apply resolves priority by intent: a condition you've just typed wins; otherwise only an actual
    /// untick of the list; an untouched list clears.
    /// </summary>
    public static void ShowValueListFilter(FrameworkElement anchor, string title,
        SearchColumnFilter current,
        Func<System.Threading.Tasks.Task<SearchColumnValuesDto>> loadValues,
        Action<IReadOnlyList<string>> applyValues,
        Action<SearchFilterOperator, string> applyCondition, Action clear)
    {
        var panel = NewFilterPanel(title);
        // MinHeight keeps the flyout from jumping while the progress ring is replaced by the list
        // or a message.
        var listHost = new Grid { MinHeight = 48 };
        listHost.Children.Add(new ProgressRing { IsActive = true, Width = 24, Height = 24, HorizontalAlignment = HorizontalAlignment.Center });
        panel.Children.Add(listHost);
        panel.Children.Add(new TextBlock
        {
            Text = "Or by condition",
            Style = (Style)Application.Current.Resources["CaptionTextBlockStyle"],
            Margin = new Thickness(0, 4, 0, 0),
        });
        var op = new ComboBox { HorizontalAlignment = HorizontalAlignment.Stretch, SelectedIndex = 0 };
        foreach (var name in OperatorNames) op.Items.Add(name);
        var value = new TextBox { PlaceholderText = "value" };
        bool conditionActive = false;
        // InList is the value-list shape, so only a non-list filter preloads the condition fields
        // and marks the condition as active.
        if (current is not null && current.Operator != SearchFilterOperator.InList)
        {
            op.SelectedIndex = Math.Max(0, Array.IndexOf(Operators, current.Operator));
            value.Text = current.Value ?? string.Empty;
            conditionActive = true;
        }
        panel.Children.Add(op);
        panel.Children.Add(value);
        ValueChecklist checklist = null;
        Button applyButton = null;
        void UpdateOperator()
        {
            var chosen = Operators[Math.Max(0, op.SelectedIndex)];
            value.IsEnabled = !IsValueless(chosen);
        }
        // An empty list with no condition can't be applied.
        void UpdateApply()
        {
            if (applyButton is not null)
            {
                // Apply stays enabled while the list is still loading or failed (checklist null);
                // only a loaded list with nothing ticked and no condition disables it.
                applyButton.IsEnabled = conditionActive || checklist is null || !checklist.NoneTicked;
            }
        }
        void EngageCondition()
        {
            conditionActive = true;
            // Choosing a condition re-ticks the whole list so the two filter kinds are never both
            // pending.
            checklist?.SetAll(true);
            UpdateApply();
        }
        op.SelectionChanged += (_, _) => { UpdateOperator(); EngageCondition(); };
        // Emptying the box does not disengage the condition; ApplyNow then falls through to the
        // list.
        value.TextChanged += (_, _) => { if (value.Text.Length > 0) EngageCondition(); };
        UpdateOperator();
        Flyout flyout = null!;
        void ApplyNow()
        {
            // Enter in the value box bypasses the button, so the disabled state is checked again
            // here.
            if (applyButton is not null && !applyButton.IsEnabled) return;
            flyout.Hide();
            if (conditionActive)
            {
                var chosen = Operators[Math.Max(0, op.SelectedIndex)];
                var text = value.Text?.Trim() ?? string.Empty;
                var valueless = IsValueless(chosen);
                // An active condition with empty text for a value operator is dropped and the list
                // decides instead.
                if (valueless || text.Length > 0)
                {
                    applyCondition(chosen, valueless ? null : text);
                    return;
                }
            }
            // A fully ticked or absent list filters nothing, so it clears.
            if (checklist is null || checklist.AllTicked)
            {
                clear();
            }
            else
            {
                applyValues(checklist.Ticked);
            }
        }
        flyout = new Flyout { Content = panel };
        applyButton = AddFilterButtons(panel, flyout, ApplyNow, clear);
        value.KeyDown += (_, e) =>
        {
            if (e.Key == Windows.System.VirtualKey.Enter)
            {
                e.Handled = true;
                ApplyNow();
            }
        };
        flyout.ShowAt(anchor);
        // Not awaited; the flyout shows at once with the ring, and load failures are swallowed
        // inside so nothing escapes.
        LoadValuesAsync();
        async System.Threading.Tasks.Task LoadValuesAsync()
        {
            SearchColumnValuesDto loaded = null;
            // Any exception is treated like a null result and shown as a load failure.
            try { loaded = await loadValues(); } catch (Exception) { }
            listHost.Children.Clear();
            if (loaded is null || loaded.TooMany || loaded.Values.Count == 0)
            {
                listHost.Children.Add(new TextBlock
                {
                    Text = loaded is null ? "Couldn't load this column's values."
                        : loaded.TooMany ? $"More than {200} values. Filter by condition instead."
                        : "No values in these results.",
                    TextWrapping = TextWrapping.Wrap,
                    MaxWidth = 260,
                    Opacity = 0.75,
                });
                return;
            }
            // Existing list selections match case-insensitively under the current culture; with no
            // prior list, every value starts ticked.
            HashSet<string> ticked = current?.Operator == SearchFilterOperator.InList && current.Values is { } values
                ? new HashSet<string>(values, StringComparer.CurrentCultureIgnoreCase)
                : null;
            checklist = new ValueChecklist(loaded.Values, x => ticked is null || ticked.Contains(x));
            // Any tick flip by the user abandons the typed condition, so the list wins on Apply.
            checklist.Changed += () => { conditionActive = false; value.Text = string.Empty; UpdateApply(); };
            listHost.Children.Add(checklist.View);
            UpdateApply();
        }
    }

    /// <summary>
    /// The flyout's button row: Clear and Apply (the accent style), right-aligned.
    /// Returns Apply for enabling.
    /// </summary>
    public static Button AddFilterButtons(StackPanel panel, Flyout flyout, Action apply, Action clear)
    {
        var ok = new Button { Content = "Apply", Style = (Style)Application.Current.Resources["AccentButtonStyle"] };
        var reset = new Button { Content = "Clear" };
        var row = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            HorizontalAlignment = HorizontalAlignment.Right,
        };
        row.Children.Add(reset);
        row.Children.Add(ok);
        panel.Children.Add(row);
        ok.Click += (_, _) => apply();
        // Clear hides before calling back, matching ApplyNow's order.
        reset.Click += (_, _) => { flyout.Hide(); clear(); };
        return ok;
    }
}

/// <summary>
/// A select-all plus tick-box list of values. <see cref="Changed"/> fires
/// on any tick flip; <see cref="Ticked"/> reads the ticked subset, <see cref="AllTicked"/> and
/// <see cref="NoneTicked"/> read the shape that isn't worth (or can't be) filtered on.
/// </summary>
public sealed class ValueChecklist
{
    private bool _syncing;
    private readonly List<CheckBox> _boxes = new();
    private readonly CheckBox _all = new() { Content = "(Select all)" };

    public ValueChecklist(IEnumerable<string> values, Func<string, bool> isTicked)
    {
        var stack = new StackPanel { Spacing = 0 };
        stack.Children.Add(_all);
        foreach (var value in values)
        {
            // The raw value stays in Tag so Ticked returns an empty string, not the "(blank)"
            // label.
            var box = new CheckBox { Content = value.Length == 0 ? "(blank)" : value, Tag = value, IsChecked = isTicked(value) };
            box.Checked += (_, _) => OnBoxChanged();
            box.Unchecked += (_, _) => OnBoxChanged();
            _boxes.Add(box);
            stack.Children.Add(box);
        }
        // Click only fires on user clicks; only a fully ticked list counts as on, so clicking a
        // partial state selects all. SetAll stays silent, so Changed is raised here.
        _all.Click += (_, _) => { SetAll(!AllTicked); Changed?.Invoke(); };
        // Sets the select-all box from the initial ticks; per-box events are not raised during
        // construction.
        SyncAll();
        View = new ScrollViewer { Content = stack, MaxHeight = 280, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
    }

    public event Action Changed;

    public FrameworkElement View { get; }

    public IReadOnlyList<string> Ticked => _boxes.Where(b => b.IsChecked == true).Select(b => (string)b.Tag).ToList();

    public bool AllTicked => _boxes.All(b => b.IsChecked == true);

    /// <summary>
    /// With no boxes, both AllTicked and NoneTicked are true.
    /// </summary>
    public bool NoneTicked => _boxes.All(b => b.IsChecked != true);

    /// <summary>Tick or untick every box programmatically, without raising Changed.</summary>
    public void SetAll(bool on)
    {
        // The guard stops each box's Checked/Unchecked from re-running SyncAll and raising
        // Changed.
        _syncing = true;
        foreach (var box in _boxes) box.IsChecked = on;
        _all.IsChecked = on;
        _syncing = false;
    }

    private void OnBoxChanged()
    {
        if (_syncing) return;
        SyncAll();
        Changed?.Invoke();
    }

    private void SyncAll()
    {
        _syncing = true;
        int ticked = _boxes.Count(b => b.IsChecked == true);
        // Three states: all ticked true, none false, a mix null (indeterminate); an empty list
        // shows true.
        _all.IsChecked = ticked == _boxes.Count ? true : ticked == 0 ? false : null;
        _syncing = false;
    }
}
