using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Scheduler.WorkHours;

public static class WorkWeekDialog
{
    private sealed class DayRow
    {
        public required int DayOfWeek { get; init; }
        public required bool DefaultWorks { get; init; }
        public bool Works { get; set; }
        public TimeOnly Start { get; set; }
        public TimeOnly End { get; set; }
        public int? StartAddress { get; set; }
        public int? EndAddress { get; set; }
        public CheckBox WorksBox = null!;
        public TypeableTimeBox StartBox = null!;
        public TypeableTimeBox EndBox = null!;
        public ComboBox StartAddressBox = null!;
        public ComboBox EndAddressBox = null!;
        public TextBlock State = null!;
        public Button Reset = null!;
    }

    /// <summary>Opens the work week for a tech: Save to keep, Cancel (or Esc) to drop.</summary>
    public static async Task<WorkWeekDto?> ShowAsync(XamlRoot xamlRoot, int entityId, string? techName = null)
    {
        var scheduler = ServiceLocator.GetRequiredService<IGaltaroClient>().GaltaroTenant.Scheduler;
        WorkWeekDto week;
        List<WorkHoursAddressOptionDto> addresses;
        try
        {
            // Both requests start before either is awaited, so they run at the same time; a
            // failure in either one ends up in the catch below.
            var loadedWeek = scheduler.GetWorkWeekAsync(entityId);
            var loadedAddresses = scheduler.GetWorkHoursAddressesAsync(entityId);
            // A missing week is an error, but missing addresses only leave the pickers empty.
            week = await loadedWeek ?? throw new InvalidOperationException("No work week came back.");
            addresses = await loadedAddresses ?? [];
        }
        catch (Exception ex)
        {
            await WorkHoursUi.ShowMessageAsync(xamlRoot, "Couldn't load working hours", ex.Message);
            return null;
        }
        var canEdit = WorkHoursUi.CanEdit();
        var rows = BuildRows(week);

        // The Snapshot is built from what would be saved, not from the editors, so a day edited
        // and then put back to the default counts as unchanged, and Save stays off.
        string Snapshot() => string.Join("|", Output(rows, week).Select(d =>
            $"{d.DayOfWeek}:{d.IsOff}:{d.StartTime}:{d.EndTime}:{d.StartEntityAddressId}:{d.EndEntityAddressId}"));

        var baseline = Snapshot();

        var dialog = new ContentDialog
        {
            Title = string.IsNullOrWhiteSpace(techName) ? "Work week" : $"Work week – {techName}",
            PrimaryButtonText = canEdit ? "Save" : "",
            CloseButtonText = canEdit ? "Cancel" : "Close",
            DefaultButton = canEdit ? ContentDialogButton.Primary : ContentDialogButton.Close,
            XamlRoot = xamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        dialog.Resources["ContentDialogMaxWidth"] = 1060.0;

        var error = new TextBlock
        {
            Foreground = new SolidColorBrush(Colors.Firebrick),
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed,
        };
        AutomationProperties.SetAutomationId(error, "WorkWeekError");

        var intro = WorkHoursUi.Label(
            $"Tenant default: {WorkHoursUi.Days(week.DefaultWorkDays)}, {WorkHoursUi.Range(week.DefaultStart, week.DefaultEnd)} " +
            "(Scheduler settings). Days marked Default follow it, including later changes to it. The scheduler shades " +
            "outside these hours and the optimizer books only inside them.", muted: true);
        intro.MaxWidth = 960; // wraps the line above rather than running the dialog's width
        intro.HorizontalAlignment = HorizontalAlignment.Left;

        var banner = WorkHoursUi.Label(
            canEdit
                ? "This tech has no work week of their own yet: every day uses the tenant default."
                : "Only a manager or an admin can change working hours.",
            muted: false);
        banner.FontWeight = FontWeights.SemiBold;
        // Read-only never has a Save to point at: if the tech has no week yet, that is the
        // first thing the dialog needs to say.
        banner.Visibility = week.Days.Count == 0 || !canEdit ? Visibility.Visible : Visibility.Collapsed;
        AutomationProperties.SetAutomationId(banner, "WorkWeekBanner");

        void Recompute()
        {
            foreach (var r in rows)
            {
                ApplyRowState(r, week, canEdit);
            }

            // Only the first bad day is reported. A day off is never checked, so its stale times
            // can't block Save.
            var bad = rows.FirstOrDefault(r => r.Works && r.End <= r.Start);
            error.Text = bad is null ? "" : $"{WorkHoursUi.DayName(bad.DayOfWeek)}: the end time must be after the start time.";
            error.Visibility = bad is null ? Visibility.Collapsed : Visibility.Visible;
            // Save needs an editor, valid times, and a real change from the state when the dialog
            // opened.
            dialog.IsPrimaryButtonEnabled = canEdit && bad is null && Snapshot() != baseline;
        }

        // A fixed width per column; the grid sits in a horizontal ScrollViewer, so a
        // narrow window scrolls rather than squeezing or wrapping the times.
        var grid = new Grid { ColumnSpacing = 10, RowSpacing = 6 };
        // Seven widths, one for each header and cell column below; change all three together.
        double[] widths = [96, 70, 120, 120, 210, 210, 110];
        foreach (var w in widths)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(w) });
        }
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        var headers = new[] { "Day", "Works", "Start", "End", "Starts at", "Ends at", "" };
        for (var c = 0; c < headers.Length; c++)
        {
            var label = WorkHoursUi.Label(headers[c], true);
            Grid.SetColumn(label, c);
            grid.Children.Add(label);
        }

        for (var i = 0; i < rows.Count; i++)
        {
            var r = rows[i];
            var day = WorkHoursUi.DayName(r.DayOfWeek);

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            var row = i + 1;

            r.WorksBox = new CheckBox { IsChecked = r.Works, MinWidth = 0, VerticalAlignment = VerticalAlignment.Center };
            AutomationProperties.SetAutomationId(r.WorksBox, $"WorkWeekWorks{r.DayOfWeek}");
            AutomationProperties.SetName(r.WorksBox, $"{day} works");
            // Click rather than Checked/Unchecked, so setting IsChecked from code (as Reset does)
            // does not fire this handler a second time.
            r.WorksBox.Click += (_, _) => { r.Works = r.WorksBox.IsChecked == true; Recompute(); };
            r.StartBox = WorkHoursUi.TimeBox(r.Start, $"WorkWeekStart{r.DayOfWeek}", $"{day} start",
                t => { if (t is { } v) r.Start = v; else r.StartBox.Time = r.Start; Recompute(); });
            r.EndBox = WorkHoursUi.TimeBox(r.End, $"WorkWeekEnd{r.DayOfWeek}", $"{day} end",
                t => { if (t is { } v) r.End = v; else r.EndBox.Time = r.End; Recompute(); });
            r.StartAddressBox = WorkHoursUi.AddressBox(addresses, r.StartAddress, "Primary address", $"WorkWeekStartAddress{r.DayOfWeek}", $"{day} starts at",
                id => { r.StartAddress = id; Recompute(); });
            r.EndAddressBox = WorkHoursUi.AddressBox(addresses, r.EndAddress, "Same as start", $"WorkWeekEndAddress{r.DayOfWeek}", $"{day} ends at",
                id => { r.EndAddress = id; Recompute(); });
            r.State = WorkHoursUi.Label("", muted: true);
            AutomationProperties.SetAutomationId(r.State, $"WorkWeekState{r.DayOfWeek}");
            r.Reset = new Button { Content = "Reset", Padding = new Thickness(8, 2, 8, 2), VerticalAlignment = VerticalAlignment.Center };
            AutomationProperties.SetName(r.Reset, $"Reset {day} to the default");
            r.Reset.Click += (_, _) =>
            {
                // Reset puts both the model and the editors back; setting only the model would
                // leave the boxes showing the old values.
                r.Works = r.DefaultWorks;
                r.Start = week.DefaultStart;
                r.End = week.DefaultEnd;
                r.EndAddress = null;
                r.StartAddress = null;
                r.WorksBox.IsChecked = r.Works;
                r.StartBox.Time = r.Start;
                r.EndBox.Time = r.End;
                // Index 0 is taken to be the "no address" entry matching null, labelled by the
                // placeholder passed to AddressBox.
                r.StartAddressBox.SelectedIndex = 0;
                r.EndAddressBox.SelectedIndex = 0;
                Recompute();
            };

            var status = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            status.Children.Add(r.State);
            status.Children.Add(r.Reset);

            var cells = new UIElement[] { WorkHoursUi.Label(day, muted: false), r.WorksBox, r.StartBox, r.EndBox, r.StartAddressBox, r.EndAddressBox, status };
            for (var c = 0; c < cells.Length; c++)
            {
                // Row 0 holds the headers, so the day rows start at 1.
                Grid.SetRow((FrameworkElement)cells[c], row);
                Grid.SetColumn((FrameworkElement)cells[c], c);
                grid.Children.Add(cells[c]);
            }
        }

        var content = new StackPanel { Spacing = 12, MinWidth = 960 };
        content.Children.Add(intro);
        content.Children.Add(banner);
        content.Children.Add(new ScrollViewer
        {
            Content = grid,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Disabled,
            HorizontalScrollMode = ScrollMode.Auto,
        });
        content.Children.Add(error);
        dialog.Content = content;

        Recompute();

        // canEdit is checked again because, in read-only mode, Primary must never lead to a save.
        if (await dialog.ShowAsync() != ContentDialogResult.Primary || !canEdit)
        {
            return null;
        }

        try
        {
            // Returns the week the server sends back, so the caller gets the stored form rather
            // than the local rows.
            return await scheduler.SaveWorkWeekAsync(entityId, Output(rows, week));
        }
        catch (Exception ex)
        {
            await WorkHoursUi.ShowMessageAsync(xamlRoot, "Save failed", ex.Message);
            return null;
        }
    }

    /// <summary>A row per day, Monday first, taken from the saved overrides and falling back to the tenant default.</summary>
    private static List<DayRow> BuildRows(WorkWeekDto week)
    {
        // Throws on a duplicate DayOfWeek in the saved days; each day may appear at most once.
        var byDay = week.Days.ToDictionary(d => d.DayOfWeek);
        var rows = new List<DayRow>();
        // Monday-first display order over DayOfWeek values where 0 is Sunday, so Sunday comes
        // last.
        foreach (var dow in new[] { 1, 2, 3, 4, 5, 6, 0 })
        {
            var defaultWorks = week.DefaultWorkDays.Contains(dow);
            byDay.TryGetValue(dow, out var saved);
            rows.Add(new DayRow
            {
                DayOfWeek = dow,
                DefaultWorks = defaultWorks,
                Works = saved is null ? defaultWorks : !saved.IsOff,
                Start = saved?.StartTime ?? week.DefaultStart,
                End = saved?.EndTime ?? week.DefaultEnd,
                StartAddress = saved?.StartEntityAddressId,
                EndAddress = saved?.EndEntityAddressId,
            });
        }
        return rows;
    }

    /// <summary>A day that still tracks the tenant default carries no override of its own.</summary>
    private static bool IsDefault(DayRow r, WorkWeekDto week) =>
        r.Works == r.DefaultWorks && r.StartAddress is null && r.EndAddress is null
        && (!r.Works || (r.Start == week.DefaultStart && r.End == week.DefaultEnd));

    /// <summary>What to save: the days that differ from the tenant default. A day that still matches it goes away.</summary>
    private static List<WorkWeekDayDto> Output(List<DayRow> rows, WorkWeekDto week) =>
        rows.Where(r => !IsDefault(r, week))
            .Select(r => new WorkWeekDayDto
            {
                DayOfWeek = r.DayOfWeek,
                IsOff = !r.Works,
                StartTime = r.Works && r.Start != week.DefaultStart ? r.Start : null,
                EndTime = r.Works && r.End != week.DefaultEnd ? r.End : null,
                StartEntityAddressId = r.StartAddress,
                EndEntityAddressId = r.EndAddress,
            })
            .OrderBy(d => d.DayOfWeek)
            .ToList();

    private static void ApplyRowState(DayRow r, WorkWeekDto week, bool canEdit)
    {
        // Tests the same rule that Output uses, so "Default" shows exactly for the days that would
        // not be saved.
        var byDefault = IsDefault(r, week);
        r.State.Text = byDefault ? "Default" : "Custom";
        r.State.FontWeight = byDefault ? FontWeights.Normal : FontWeights.SemiBold;
        r.Reset.Visibility = canEdit && !byDefault ? Visibility.Visible : Visibility.Collapsed;
        r.WorksBox.IsEnabled = canEdit;
        // The Works box stays usable on a day off; the other editors only open once the day is
        // worked.
        r.StartBox.IsEnabled = r.EndBox.IsEnabled = r.StartAddressBox.IsEnabled = r.EndAddressBox.IsEnabled = canEdit && r.Works;
        // A greyed-out editor stays readable, but a day off should read as off.
        r.StartBox.Opacity = r.EndBox.Opacity = r.Works ? 1 : 0.4;
    }

    /// <summary>A one-line recap for the work-week row in tech details.</summary>
    public static string Summarize(WorkWeekDto week)
    {
        // With no overrides the week is the tenant default, which says more than grouping rows
        // would.
        if (week.Days.Count == 0)
        {
            return $"Default: {WorkHoursUi.Days(week.DefaultWorkDays)} {WorkHoursUi.Range(week.DefaultStart, week.DefaultEnd)}";
        }

        var rows = BuildRows(week);
        var parts = new List<string>();

        foreach (var group in rows
            .Where(r => r.Works)
            .GroupBy(r => (r.Start, r.End))
            .OrderBy(g => g.Min(r => (r.DayOfWeek + 6) % 7)))
        {
            parts.Add($"{WorkHoursUi.Days(group.Select(r => r.DayOfWeek))} {WorkHoursUi.Range(group.Key.Start, group.Key.End)}");
        }

        // Overrides that mark every day off leave no groups.
        return parts.Count == 0
            ? "Off every day"
            : $"Custom: {string.Join("; ", parts)}";
    }
}
