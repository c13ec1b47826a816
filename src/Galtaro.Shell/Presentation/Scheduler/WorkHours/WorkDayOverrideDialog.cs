/*
 * Shows a modal dialog for one entity's working hours on a single date, where an editor can save
 * an override for that day or remove one that already exists. It first loads the weekly rule, any
 * override already stored for the date and the selectable addresses. It then seeds local variables
 * from the override, or else from the week's rule or the tenant defaults. Each control writes back
 * into those captured locals, and Refresh recomputes validation, enablement and whether Save is
 * allowed by comparing a signature against the one taken before editing. After the dialog closes,
 * the button pressed decides between delete, save or nothing.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Scheduler.WorkHours;

public static class WorkDayOverrideDialog
{
  // Returns true if the hours for this day were saved or the override was removed.
  public static async Task<bool> ShowAsync(XamlRoot xamlRoot, int entityId, DateOnly date, string techName)
  {
    var client = ServiceLocator.GetRequiredService<IGaltaroClient>();
    var area = client.GaltaroTenant.Scheduler;

    WorkWeekDto week;
    WorkDayOverrideDto? existing;
    List<WorkHoursAddressOptionDto> addresses;

    try
    {
      // The weekly rule, and whatever's already on for this date.
      var weekTask = area.GetWorkWeekAsync(entityId);
      var overridesTask = area.ListWorkDayOverridesAsync(date, date, new[] { entityId });
      var addressesTask = area.GetWorkHoursAddressesAsync(entityId);

      // All three requests start before any await, so they run concurrently. A null week is turned
      // into an exception and handled by the catch below, while null lists become empty.
      week = await weekTask ?? throw new InvalidOperationException("No work week came back.");
      var overrides = await overridesTask ?? [];
      existing = overrides.FirstOrDefault(o => o.EntityId == entityId && o.WorkDate == date);
      addresses = await addressesTask ?? [];
    }
    catch (Exception ex)
    {
      // Any load failure ends here with false, before the dialog is ever shown.
      await WorkHoursUi.ShowMessageAsync(xamlRoot, "Couldn't load working hours", ex.Message);
      return false;
    }

    // The cast gives 0 for Sunday through 6 for Saturday, the key matched against week.Days and
    // DefaultWorkDays.
    var dow = (int)date.DayOfWeek;
    var rule = week.Days.FirstOrDefault(d => d.DayOfWeek == dow);
    // A day with its own rule follows IsOff, otherwise the tenant's default work days decide. For
    // example, Saturday (6) with no rule and DefaultWorkDays {1..5} comes out off.
    var defaultWorks = rule == null ? week.DefaultWorkDays.Contains(dow) : !rule.IsOff;
    var defaultStart = rule?.StartTime ?? week.DefaultStart;
    var defaultEnd = rule?.EndTime ?? week.DefaultEnd;
    var usual = defaultWorks ? WorkHoursUi.Range(defaultStart, defaultEnd) : "off";
    var where = rule == null ? "tenant default" : "work week";

    // Start from the existing override, else from the usual day.
    var works = existing != null ? !existing.IsOff : defaultWorks;
    var start = existing?.StartTime ?? defaultStart;
    var end = existing?.EndTime ?? defaultEnd;
    // Address ids come from the override even when they are null, so an override without addresses
    // does not pick up the rule's addresses.
    var startAddress = existing != null ? existing.StartEntityAddressId : rule?.StartEntityAddressId;
    var endAddress = existing != null ? existing.EndEntityAddressId : rule?.EndEntityAddressId;
    var note = existing?.Note ?? "";

    var canEdit = WorkHoursUi.CanEdit();
    // The local function reads the captured locals at call time, so later calls reflect current
    // edits. The note is trimmed so whitespace-only edits don't count as changes.
    string Signature() => $"{works}:{start}:{end}:{startAddress}:{endAddress}:{note.Trim()}";
    var baseline = Signature();

    var dialog = new ContentDialog
    {
      Title = string.IsNullOrWhiteSpace(techName)
        ? "Hours for " + date.ToDateTime(TimeOnly.MinValue).ToString("dddd, MMMM d")
        : techName + " – " + date.ToDateTime(TimeOnly.MinValue).ToString("dddd, MMMM d"),
      PrimaryButtonText = canEdit ? "Save" : "",
      SecondaryButtonText = canEdit && existing != null ? "Remove override" : "",
      CloseButtonText = canEdit ? "Cancel" : "Close",
      DefaultButton = canEdit ? ContentDialogButton.Primary : ContentDialogButton.Close,
      XamlRoot = xamlRoot,
    };

    ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

    var usualLine = WorkHoursUi.Label(
      existing == null
        ? $"Usually {usual} on {WorkHoursUi.DayName(dow)}s ({where}). Changes here apply to this day only."
        : $"This day is overridden. Usually {usual} on {WorkHoursUi.DayName(dow)}s ({where}).", true);
    AutomationProperties.SetAutomationId(usualLine, "WorkDayUsual");

    var worksBox = new CheckBox { Content = "Works this day", IsChecked = works };
    AutomationProperties.SetAutomationId(worksBox, "WorkDayWorks");

    TypeableTimeBox? startBox = null, endBox = null;
    var error = new TextBlock { Foreground = new SolidColorBrush(Colors.Firebrick), Visibility = Visibility.Collapsed, TextWrapping = TextWrapping.Wrap };
    ComboBox? startAddressBox = null, endAddressBox = null;

    void Refresh()
    {
      // Only checked while working. Equal times also fail, as do 17:00 to 09:00.
      var bad = works && end <= start;
      error.Text = bad ? "The end time must be after the start time." : "";
      error.Visibility = bad ? Visibility.Visible : Visibility.Collapsed;

      var time = canEdit && works;
      startBox!.IsEnabled = endBox!.IsEnabled = time;
      startAddressBox!.IsEnabled = endAddressBox!.IsEnabled = canEdit && works;
      startBox.Opacity = endBox.Opacity = works ? 1.0 : 0.4;

      // Switching the day off and back on with nothing else changed matches the baseline again and
      // disables Save.
      dialog.IsPrimaryButtonEnabled = canEdit && !bad && Signature() != baseline;
    }

    worksBox.IsEnabled = canEdit;
    worksBox.Click += (_, _) => { works = worksBox.IsChecked == true; Refresh(); };

    startBox = WorkHoursUi.TimeBox(start, "WorkDayStart", "Start", t =>
    {
      // The callback gets null when the box is cleared, and writing the old value back keeps start
      // and the box in step.
      if (t is { } v) start = v; else startBox!.Time = start;  // a blanked box puts it back
      Refresh();
    });
    endBox = WorkHoursUi.TimeBox(end, "WorkDayEnd", "End", t =>
    {
      if (t is { } v) end = v; else endBox!.Time = end;  // a blanked box puts it back
      Refresh();
    });

    startAddressBox = WorkHoursUi.AddressBox(addresses, startAddress, "Primary address", "WorkDayStartAddress", "Starts at", v => { startAddress = v; Refresh(); });
    endAddressBox = WorkHoursUi.AddressBox(addresses, endAddress, "Same as start", "WorkDayEndAddress", "Ends at", v => { endAddress = v; Refresh(); });

    var noteBox = new TextBox { Text = note, PlaceholderText = "Note (optional), e.g. dentist 2–4", MaxLength = 200, IsEnabled = canEdit };
    AutomationProperties.SetAutomationId(noteBox, "WorkDayNote");
    noteBox.TextChanged += (_, _) => { note = noteBox.Text ?? ""; Refresh(); };

    var times = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 10 };
    times.Children.Add(WorkHoursUi.Label("From"));
    times.Children.Add(startBox);
    times.Children.Add(WorkHoursUi.Label("to"));
    times.Children.Add(endBox);

    // Starts-at / ends-at: captions sit beside their boxes, everything in two columns.
    var places = new Grid { ColumnSpacing = 10, RowSpacing = 6 };
    places.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
    places.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
    places.RowDefinitions.Add(new RowDefinition());
    places.RowDefinitions.Add(new RowDefinition());
    startAddressBox.Width = endAddressBox.Width = 320;
    void Place(FrameworkElement e, int row, int col)
    {
      Grid.SetRow(e, row);
      Grid.SetColumn(e, col);
      places.Children.Add(e);
    }
    Place(WorkHoursUi.Label("Starts at"), 0, 0);
    Place(startAddressBox, 0, 1);
    Place(WorkHoursUi.Label("Ends at"), 1, 0);
    Place(endAddressBox, 1, 1);

    var panel = new StackPanel { Spacing = 12, MinWidth = 440 };
    panel.Children.Add(usualLine);
    if (!canEdit) panel.Children.Add(WorkHoursUi.Label("Only a manager or an admin can change working hours."));
    panel.Children.Add(worksBox);
    panel.Children.Add(times);
    panel.Children.Add(places);
    panel.Children.Add(noteBox);
    panel.Children.Add(error);

    dialog.Content = panel;
    Refresh();

    const ContentDialogResult save = ContentDialogResult.Primary;
    const ContentDialogResult remove = ContentDialogResult.Secondary;

    var result = await dialog.ShowAsync();
    // A read-only user always gets false, whichever way the dialog closed.
    if (!canEdit) return false;

    try
    {
      // The Remove button only exists when an override was loaded, and the null check also guards
      // the Id access.
      if (result == remove && existing != null)
      {
        await area.DeleteWorkDayOverrideAsync(existing.Id);
        return true;
      }

      if (result != save) return false;

      await area.SaveWorkDayOverrideAsync(new WorkDayOverrideDto
      {
        Id = existing?.Id ?? 0,
        EntityId = entityId,
        WorkDate = date,
        IsOff = !works,
        StartTime = works && start != defaultStart ? start : null,
        EndTime = works && end != defaultEnd ? end : null,
        StartEntityAddressId = startAddress,
        EndEntityAddressId = endAddress,
        Note = string.IsNullOrWhiteSpace(note) ? null : note.Trim(),
      });
      return true;
    }
    catch (Exception ex)
    {
      // The dialog is already closed here, so a failed delete or save reports the error and the
      // edits are discarded.
      await WorkHoursUi.ShowMessageAsync(xamlRoot, "Save failed", ex.Message);
      return false;
    }
  }
}
