/*
 * A WinUI/Uno user control that lists schedule groups and edits one at a time, holding the open
 * group as a mutable working DTO in `_working`. On load it fetches the employee lookup and then
 * the group list. Selecting a row fetches the full group, and `Open` rebuilds the postal-code and
 * member panels in code and records a baseline signature. Each edit changes `_working` in place
 * and calls `UpdateDirty`, which compares a fresh signature with that baseline. Save, cancel and
 * delete go to the API, after which the editor is reopened or hidden; `_suppressSelection` keeps
 * programmatic list changes from starting a load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

/// <summary>
/// Edits employee schedule groups: the postal codes, each with a
/// day-of-week pattern, and the employees that belong to the group,
/// as used by online booking.
/// The employee list is fetched once when the control opens.
/// </summary>
public sealed partial class ScheduleGroupsControl : UserControl, IClosableControl
{
    /// <summary>
    /// Raised when the master-detail host asks to close; the constructor forwards that request
    /// here.
    /// </summary>
    public event EventHandler? CloseRequested;

    /// <summary>
    /// Resolved once in the constructor, from the control's own service provider or, if that is
    /// null, from the global `ServiceLocator`.
    /// </summary>
    private readonly IGaltaroClient _client;

    /// <summary>
    /// Both arrays are indexed Sunday = 0 to Saturday = 6, the same order used by `GetDay`/`SetDay`
    /// and by every `Patterns` array; row column i + 1 shows day i.
    /// </summary>
    private static readonly string[] DayLetters = { "S", "M", "T", "W", "T", "F", "S" };
    private static readonly string[] DayNames = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

    /// <summary>Quick-fill patterns offered on a postal-code row.</summary>
    private static readonly (string Label, bool[] Days)[] Patterns =
    {
        ("Every day", new[] { true, true, true, true, true, true, true }),
        ("Mon–Fri", new[] { false, true, true, true, true, true, false }),
        ("Mon, Wed, Fri", new[] { false, true, false, true, false, true, false }),
        ("Tue, Thu", new[] { false, false, true, false, true, false, false }),
        ("Weekends", new[] { true, false, false, false, false, false, true }),
        ("No days", new[] { false, false, false, false, false, false, false }),
    };

    // ---------------- state ----------------

    private ScheduleGroupAdminDto? _working;

    /// <summary>Signature of _working's saved content, for dirty detection.</summary>
    private string _baselineSignature = string.Empty;

    /// <summary>
    /// Starts empty, so `RenderMembers` still works if the employee request fails; after a failure
    /// it stays empty and the employee combo offers no one.
    /// </summary>
    private List<NamedLookupDto> _employees = new();
    /// <summary>
    /// True only while code itself changes `GroupList`, so `GroupList_SelectionChanged` ignores
    /// that change instead of loading a group.
    /// </summary>
    private bool _suppressSelection;

    public ScheduleGroupsControl()
    {
        InitializeComponent();
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<IGaltaroClient>();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection does fire `SelectionChanged`, but the null item is ignored there,
        // so nothing loads.
        MasterDetail.BackToMasterRequested += (_, _) => GroupList.SelectedItem = null;
        Loaded += OnLoaded;
    }

    /// <summary>Group name plus an at-a-glance postal-code/employee count.</summary>
    private sealed class GroupRow
    {
        public GroupRow(ScheduleGroupAdminDto dto)
        {
            Id = dto.Id;
            Name = dto.Name;
            Summary = $"{dto.PostalCodeCount} postal code(s) · {dto.MemberCount} employee(s)";
        }

        public int Id { get; }
        public string Name { get; }
        public string Summary { get; }
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed first because `Loaded` can fire again when the control re-enters the visual
        // tree, which would refetch everything.
        Loaded -= OnLoaded;
        // The detail pane stays hidden until a group is selected or added.
        MasterDetail.ShowDetail(false);

        try
        {
            _employees = await _client.GaltaroTenant.LookupAdmin.ListEmployeesAsync();
        }
        catch (Exception ex)
        {
            // A failed employee fetch is shown but does not stop the group list from loading
            // below.
            ShowError(ex.Message);
        }

        await RefreshListAsync();
    }

    /// <summary>
    /// `selectId` reselects a group after the list reloads. Setting `SelectedItem` with suppression
    /// off fires `SelectionChanged`, which fetches that group again through `LoadAsync`.
    /// </summary>
    private async Task RefreshListAsync(int? selectId = null)
    {
        ListSpinner.IsActive = true;
        try
        {
            try
            {
                var rows = (await _client.GaltaroTenant.LookupAdmin.ListScheduleGroupsAsync())
                    .Select(g => new GroupRow(g))
                    .ToList();

                // Replacing `ItemsSource` clears the selection and fires `SelectionChanged`; the
                // flag keeps that from reaching `LoadAsync`.
                _suppressSelection = true;
                GroupList.ItemsSource = rows;
                _suppressSelection = false;

                if (selectId.HasValue)
                {
                    var id = selectId.Value;
                    var row = rows.FirstOrDefault(r => r.Id == id);
                    // If the id is no longer in the list, nothing is selected and the editor is
                    // left as it is.
                    if (row is not null)
                        GroupList.SelectedItem = row;
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }
        finally
        {
            ListSpinner.IsActive = false;
        }
    }

    private async void GroupList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Skips programmatic changes and cleared selections, where `SelectedItem` is null.
        if (_suppressSelection || GroupList.SelectedItem is not GroupRow row)
            return;

        await LoadAsync(row.Id);
    }

    private async Task LoadAsync(int id)
    {
        MasterDetail.SetBusy(true);
        try
        {
            // Replaces the working copy with the server's, so any unsaved edits to the previous
            // group are dropped without a prompt.
            Open(await _client.GaltaroTenant.LookupAdmin.GetScheduleGroupAsync(id));
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private void Add_Click(object sender, RoutedEventArgs e)
    {
        // Clear the list selection without loading a group, so picking
        // the same row again later fires SelectionChanged.
        _suppressSelection = true;
        GroupList.SelectedItem = null;
        _suppressSelection = false;

        // A fresh DTO has Id 0, which `Open`, `UpdateDirty`, cancel and delete all treat as not
        // yet saved.
        Open(new ScheduleGroupAdminDto());
        NameBox.Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Resets the whole editor to `group`. `_working` must be set before rendering and before the
    /// baseline signature, because both read it.
    /// </summary>
    private void Open(ScheduleGroupAdminDto group)
    {
        _working = group;

        // The handler is detached so setting the text does not write the name back and call
        // `UpdateDirty` against the previous group's baseline.
        NameBox.TextChanged -= NameBox_TextChanged;
        NameBox.Text = group.Name;
        NameBox.TextChanged += NameBox_TextChanged;

        NewCodeBox.Text = string.Empty;
        RenderCodes();
        RenderMembers();

        _baselineSignature = Signature();
        // Delete is offered only for stored groups. A new group's Cancel is always enabled, so it
        // can be discarded even when nothing changed.
        ActionBar.ShowDelete = group.Id > 0;
        ActionBar.AlwaysEnableCancel = group.Id == 0;
        UpdateDirty();
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
    }

    // ---------------- postal codes ----------------

    private void NewCodeBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
    {
        // Enter adds the code, and `Handled` stops the key from being processed further.
        if (e.Key == VirtualKey.Enter)
        {
            AddCode();
            e.Handled = true;
        }
    }

    private void AddCode_Click(object sender, RoutedEventArgs e) => AddCode();

    private void AddCode()
    {
        if (_working is null)
            return;

        var code = NewCodeBox.Text.Trim();
        if (code.Length == 0)
            return;

        // Case is ignored, so "ab1" is rejected when "AB1" exists; the code is still stored
        // exactly as typed.
        if (_working.PostalCodes.Any(c => string.Equals(c.PostalCode, code, StringComparison.OrdinalIgnoreCase)))
        {
            ShowError($"{code} is already in this group.");
            return;
        }

        // A new code starts with all seven days on, and the row's pattern menu can narrow it.
        _working.PostalCodes.Add(new ScheduleGroupPostalCodeDto
        {
            PostalCode = code,
            Sunday = true,
            Monday = true,
            Tuesday = true,
            Wednesday = true,
            Thursday = true,
            Friday = true,
            Saturday = true,
        });
        // Codes are kept in ordinal case-insensitive order. `Signature` walks them in list order,
        // so their order counts toward the dirty check.
        _working.PostalCodes.Sort((a, b) => string.Compare(
            a.PostalCode, b.PostalCode, StringComparison.OrdinalIgnoreCase));

        NewCodeBox.Text = string.Empty;
        RenderCodes();
        UpdateDirty();
    }

    // ---------------- employees ----------------

    private void AddMember_Click(object sender, RoutedEventArgs e)
    {
        if (_working is null || EmployeeCombo.SelectedItem is not NamedLookupDto employee)
            return;

        // An existing member is ignored silently. This case is rare because `RenderMembers`
        // already removes members from the combo.
        if (_working.Members.Any(m => m.Id == employee.Id))
            return;

        _working.Members.Add(new NamedLookupDto { Id = employee.Id, Name = employee.Name });
        // Sorting by name only changes the display; `Signature` orders members by Id, so sorting
        // alone never makes the group dirty.
        _working.Members.Sort((a, b) => string.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));

        // `RenderMembers` then rebuilds the combo without the added employee.
        EmployeeCombo.SelectedItem = null;
        RenderMembers();
        UpdateDirty();
    }

    // ---------------- render ----------------

    /// <summary>
    /// One header row plus a row per postal code: the code, seven day
    /// checkboxes (tooltipped with the day name), a quick-fill pattern
    /// menu, and a remove button.
    /// </summary>
    private void RenderCodes()
    {
        // Every row is rebuilt from scratch, and each row's handlers capture that row's DTO
        // directly.
        CodesPanel.Children.Clear();

        var codes = _working?.PostalCodes ?? new List<ScheduleGroupPostalCodeDto>();
        // With no codes, only the note is shown and no header row is built.
        CodesNote.Visibility = codes.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        if (codes.Count == 0)
            return;

        CodesPanel.Children.Add(BuildRow(header: true, null));
        foreach (var code in codes)
            CodesPanel.Children.Add(BuildRow(header: false, code));
    }

    private Grid BuildRow(bool header, ScheduleGroupPostalCodeDto? code)
    {
        // Columns: 0 is the code (110 px), 1 to 7 are the days (36 px each), 8 is the pattern menu
        // and 9 is the remove button; the header fills only 0 to 7.
        var grid = new Grid { ColumnSpacing = 4 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110) });
        for (var i = 0; i < 7; i++)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(36) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        if (header)
        {
            grid.Children.Add(new TextBlock
            {
                Text = "Postal code",
                Style = (Microsoft.UI.Xaml.Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
            });
            for (var i = 0; i < 7; i++)
            {
                var letter = new TextBlock
                {
                    Text = DayLetters[i],
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Style = (Microsoft.UI.Xaml.Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
                };
                ToolTipService.SetToolTip(letter, DayNames[i]);
                Grid.SetColumn(letter, i + 1);
                grid.Children.Add(letter);
            }
            return grid;
        }

        // Non-header rows are always built with a code.
        var c = code!;
        grid.Children.Add(new TextBlock
        {
            Text = c.PostalCode,
            VerticalAlignment = VerticalAlignment.Center,
        });

        // Kept so the pattern menu can update the checkboxes of this row.
        var boxes = new CheckBox[7];

        for (var i = 0; i < 7; i++)
        {
            // A copy per iteration, so each handler captures its own day index and not the final
            // loop value.
            var day = i;
            var box = new CheckBox
            {
                IsChecked = GetDay(c, day),
                MinWidth = 0,
                HorizontalAlignment = HorizontalAlignment.Center,
            };
            ToolTipService.SetToolTip(box, DayNames[day]);
            // Checkbox events write straight into the DTO. When the pattern menu sets `IsChecked`,
            // these handlers fire as well and store the same value again.
            box.Checked += (_, _) => { SetDay(c, day, true); UpdateDirty(); };
            box.Unchecked += (_, _) => { SetDay(c, day, false); UpdateDirty(); };
            boxes[i] = box;

            Grid.SetColumn(box, i + 1);
            grid.Children.Add(box);
        }

        var flyout = new MenuFlyout();
        foreach (var (label, days) in Patterns)
        {
            var item = new MenuFlyoutItem { Text = label };
            // Applies a pattern to the DTO and the checkboxes. For example, "Tue, Thu" sets
            // indexes 2 and 4 on and every other day off.
            item.Click += (_, _) =>
            {
                for (var i = 0; i < 7; i++)
                {
                    SetDay(c, i, days[i]);
                    boxes[i].IsChecked = days[i];
                }
                UpdateDirty();
            };
            flyout.Items.Add(item);
        }
        var pattern = new DropDownButton
        {
            Content = "Days",
            Flyout = flyout,
            Margin = new Thickness(8, 0, 0, 0),
        };
        Grid.SetColumn(pattern, 8);
        grid.Children.Add(pattern);

        var remove = new HyperlinkButton
        {
            Padding = new Thickness(4),
            VerticalAlignment = VerticalAlignment.Center,
            Content = new FontIcon
            {
                Glyph = "\uE74D",
                FontSize = 12,
                FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
            },
        };
        ToolTipService.SetToolTip(remove, $"Remove {c.PostalCode}");
        remove.Click += (_, _) =>
        {
            // Removal is by reference to this row's DTO, and then all rows are redrawn.
            _working?.PostalCodes.Remove(c);
            RenderCodes();
            UpdateDirty();
        };
        Grid.SetColumn(remove, 9);
        grid.Children.Add(remove);

        return grid;
    }

    /// <summary>
    /// Any index other than 0 to 5, including negatives or values above 6, maps to Saturday.
    /// </summary>
    private static bool GetDay(ScheduleGroupPostalCodeDto c, int i) => i switch
    {
        0 => c.Sunday,
        1 => c.Monday,
        2 => c.Tuesday,
        3 => c.Wednesday,
        4 => c.Thursday,
        5 => c.Friday,
        _ => c.Saturday,
    };

    /// <summary>
    /// Same index mapping as `GetDay`; any other index writes Saturday.
    /// </summary>
    private static void SetDay(ScheduleGroupPostalCodeDto c, int i, bool on)
    {
        switch (i)
        {
            case 0: c.Sunday = on; break;
            case 1: c.Monday = on; break;
            case 2: c.Tuesday = on; break;
            case 3: c.Wednesday = on; break;
            case 4: c.Thursday = on; break;
            case 5: c.Friday = on; break;
            default: c.Saturday = on; break;
        }
    }

    private void RenderMembers()
    {
        MembersPanel.Children.Clear();

        // With no open group, the list is empty and the combo offers every employee.
        var members = _working?.Members ?? new List<NamedLookupDto>();
        MembersNote.Visibility = members.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        // Only employees not already in the group.
        EmployeeCombo.ItemsSource = _employees
            .Where(e => members.All(m => m.Id != e.Id))
            .ToList();

        foreach (var member in members)
        {
            var grid = new Grid { ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(260) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            grid.Children.Add(new TextBlock
            {
                Text = member.Name,
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
            });

            var remove = new HyperlinkButton
            {
                Padding = new Thickness(4),
                Content = new FontIcon
                {
                    Glyph = "\uE74D",
                    FontSize = 12,
                    FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
                },
            };
            ToolTipService.SetToolTip(remove, $"Remove {member.Name}");
            remove.Click += (_, _) =>
            {
                // Removing a member and redrawing puts that employee back in the combo.
                _working?.Members.Remove(member);
                RenderMembers();
                UpdateDirty();
            };
            Grid.SetColumn(remove, 1);
            grid.Children.Add(remove);

            MembersPanel.Children.Add(grid);
        }
    }

    private void NameBox_TextChanged(object sender, TextChangedEventArgs e)
    {
        if (_working is null)
            return;

        // The raw, untrimmed text is stored; trimming happens only in `Signature` and
        // `UpdateDirty`.
        _working.Name = NameBox.Text;
        UpdateDirty();
    }

    // ---------------- dirty / save / cancel / delete ----------------

    /// <summary>
    /// Everything save persists, as a comparable string. Members are taken
    /// in id order, so their list order does not affect the result.
    /// </summary>
    private string Signature()
    {
        if (_working is null)
            return string.Empty;

        // The name is trimmed, so adding trailing spaces does not count as a change. Example:
        // "North" with code 1000 on Mon–Fri and members 7 and 3 gives "North|1000:0111110;|3,7,".
        var sb = new System.Text.StringBuilder(_working.Name.Trim()).Append('|');
        foreach (var c in _working.PostalCodes)
        {
            sb.Append(c.PostalCode).Append(':');
            for (var i = 0; i < 7; i++)
                sb.Append(GetDay(c, i) ? '1' : '0');
            sb.Append(';');
        }
        sb.Append('|');
        foreach (var m in _working.Members.OrderBy(m => m.Id))
            sb.Append(m.Id).Append(',');

        return sb.ToString();
    }

    private void UpdateDirty()
    {
        if (_working is null)
            return;

        // A blank or whitespace-only name disables Save. A new group counts as dirty as soon as it
        // has a name, even with no codes or members.
        var named = _working.Name.Trim().Length > 0;
        ActionBar.CanSave = named;
        ActionBar.IsDirty = _working.Id == 0 ? named : Signature() != _baselineSignature;
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_working is null)
            return;

        // Every postal code needs at least one day before the group is saved.
        var dayless = _working.PostalCodes
            .Where(c => Enumerable.Range(0, 7).All(i => !GetDay(c, i)))
            .Select(c => c.PostalCode)
            .ToList();
        // For example, codes 1000 and 2000 with no days ticked give "Pick at least one day for
        // 1000, 2000, or remove it." and nothing is sent.
        if (dayless.Count > 0)
        {
            ShowError($"Pick at least one day for {string.Join(", ", dayless)}, or remove it.");
            return;
        }

        MasterDetail.SetBusy(true);
        // Any earlier error is hidden before the request; a new failure reopens it.
        ErrorBar.IsOpen = false;
        try
        {
            // The DTO returned by the server carries the stored Id, which is used for a group that
            // was new.
            var saved = await _client.GaltaroTenant.LookupAdmin.SaveScheduleGroupAsync(_working);
            // The list is reloaded and the saved row reselected first. Then `Open` resets the
            // editor and its baseline to the saved copy, so it is no longer dirty.
            await RefreshListAsync(saved.Id);
            Open(saved);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private async void OnCancelRequested(object? sender, EventArgs e)
    {
        if (_working is null)
            return;

        // An unsaved group is simply discarded. A stored group is reloaded from the server, which
        // throws away local edits.
        if (_working.Id == 0)
        {
            _working = null;
            MasterDetail.ShowDetail(false);
            return;
        }

        await LoadAsync(_working.Id);
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Only stored groups (Id > 0) can be deleted.
        if (_working is null || _working.Id <= 0)
            return;

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.LookupAdmin.DeleteScheduleGroupAsync(_working.Id);
            // The editor is cleared only after the delete succeeds; if it fails, the group stays
            // open and the error is shown.
            _working = null;
            MasterDetail.ShowDetail(false);
            await RefreshListAsync();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    /// <summary>
    /// There is one error bar, so a later message replaces an earlier one.
    /// </summary>
    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
