/*
 * Maintains scheduler calendars in a master–detail layout: a list of calendars beside an editor
 * for one of them. On first load it fetches the option lists once, then the calendar list.
 * Selecting a list item fetches that calendar's full maintenance record, and PopulateEditor copies
 * it into the fields, the chip pickers and the role rows. Edits are detected by comparing a
 * signature string built from the live controls against a baseline taken right after population,
 * and that comparison drives the action bar's Save/Cancel state. Save collects the controls back
 * into _current, validates it, upserts it and reselects the result. The _loading and
 * _suppressSelection flags keep programmatic changes from marking the page dirty or reloading a
 * calendar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Models.Shared;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class CalendarsControl : UserControl, IClosableControl
{
    /// <summary>
    /// Resolved once in the constructor; every list, load, save and delete call below goes through
    /// it.
    /// </summary>
    private readonly IGaltaroClient _client;

    // Option lists (event types, tiles, roles, filters, statuses, flexibilities,
    // sources). Loaded once per control instance.
    private CalendarMaintenanceOptionsDto _options = new();

    // The calendar being edited; null = "New calendar" mode.
    private CalendarMaintenanceDto? _current;

    // Baseline of the edited fields, so the action bar shows Save/Cancel.
    private string _baselineSignature = string.Empty;

    // Re-entrancy guard while we repopulate the fields programmatically.
    private bool _loading;

    // Suppresses SelectionChanged while we repopulate the list itself.
    private bool _suppressSelection;

    public event EventHandler? CloseRequested;

    public CalendarsControl()
    {
        // Runs first because the lines below attach to named elements that it creates.
        this.InitializeComponent();

        // The provider attached to this element is preferred, and the static locator is used when
        // that is null; GetRequiredService throws if no IGaltaroClient is registered.
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

        // Re-raises the host's close request as this control's own CloseRequested, with this
        // control as the sender.
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);

        // Back -> deselect -> the master list reappears (the normal flow).
        MasterDetail.BackToMasterRequested += (_, _) => CalendarList.SelectedItem = null;

        // Chip pickers persist their own edits; mark the page dirty so Save enables.
        EventTypeChips.SaveAsync = OnEventTypeChipsSaved;
        // Both chip callbacks only refresh the cached items and recheck dirtiness; nothing is sent
        // to the server until Save.
        TileChips.SaveAsync = OnTileChipsSaved;

        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded comes again each time the tab is shown; the options and list load once.
        Loaded -= OnLoaded;
        // The dropdowns' choices come first, so a calendar opened from the list shows its picks.
        try { _options = await _client.GaltaroTenant.Scheduler.GetCalendarMaintenanceOptionsAsync() ?? new(); ApplyOptions(); }
        catch (Exception ex) { ShowError(ex.Message); }
        // The list still loads when the options call failed; in that case _options keeps its empty
        // default, and RefreshListAsync catches its own errors.
        await RefreshListAsync(null);
    }

    /// <summary>
    /// Only the four dropdowns are bound here; roles, value sources, event types and tiles are read
    /// from _options when the chips and role rows are built.
    /// </summary>
    private void ApplyOptions()
    {
        EventFilterCombo.ItemsSource = _options.EventFilters;
        EntityFilterCombo.ItemsSource = _options.EntityFilters;
        StatusCombo.ItemsSource = _options.EventStatuses;
        FlexibilityCombo.ItemsSource = _options.EventFlexibilities;
    }

    // -------------------------------------------------------------------------
    // List
    // -------------------------------------------------------------------------
    private async Task RefreshListAsync(int? selectId)
    {
        // The spinner stays on for the whole fetch and is cleared in finally, even after an error.
        ListSpinner.IsActive = true;
        try
        {
            // A null result becomes an empty list, so the list clears instead of keeping stale
            // items.
            var calendars = await _client.GaltaroTenant.Scheduler.ListCalendarsAsync() ??
                            [];

            // Replacing ItemsSource can raise SelectionChanged; the flag makes that handler ignore
            // it, so no calendar is reloaded.
            _suppressSelection = true;
            CalendarList.ItemsSource = calendars;
            _suppressSelection = false;

            // The flag is already cleared here, so selecting the match raises SelectionChanged and
            // reloads that calendar from the server, which also resets the baseline. An id that is
            // not in the list leaves nothing selected.
            if (selectId is { } id)
            {
                var match = calendars.FirstOrDefault(c => c.Id == id);
                if (match is not null)
                    CalendarList.SelectedItem = match;
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            ListSpinner.IsActive = false;
        }
    }

    private async void CalendarList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection)
            return;

        // A deselection (null) returns here, so clearing the selection never touches the editor;
        // only a real CalendarDto fetches a record.
        if (CalendarList.SelectedItem is not CalendarDto selected)
            return;

        await LoadCalendarAsync(selected.Id);
    }

    private async Task LoadCalendarAsync(int id)
    {
        MasterDetail.SetBusy(true);
        try
        {
            // _current is replaced before the null check, so a null result leaves it null, and
            // Save, Cancel and Delete then return early.
            _current = await _client.GaltaroTenant.Scheduler.GetCalendarForMaintenanceAsync(id);
            if (_current is null)
            {
                ShowError("That calendar could not be loaded.");
                return;
            }

            PopulateEditor();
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

    private void NewButton_Click(object sender, RoutedEventArgs e)
    {
        // Deselecting under the flag keeps the handler from loading anything while the editor
        // switches to a new blank calendar.
        _suppressSelection = true;
        CalendarList.SelectedItem = null;
        _suppressSelection = false;

        // Cancel and Delete treat a calendar with Id 0 as unsaved.
        _current = new CalendarMaintenanceDto();
        PopulateEditor();
    }

    // -------------------------------------------------------------------------
    // Editor
    // -------------------------------------------------------------------------
    private void PopulateEditor()
    {
        if (_current is null)
            return;

        // Assigning the controls below fires their change handlers; MarkDirty returns early while
        // this is set, so population alone never marks the page dirty.
        _loading = true;

        NameBox.Text = _current.Name;
        SortOrderBox.Value = _current.SortOrder;
        QuickAddSwitch.IsOn = _current.QuickAdd;
        // Box maps ids of 0 or less to null, which clears the combo instead of searching for a
        // value that does not exist.
        EventFilterCombo.SelectedValue = Box(_current.EventFilterId);
        EntityFilterCombo.SelectedValue = Box(_current.EntityFilterId);
        StatusCombo.SelectedValue = Box(_current.DefaultEventStatusId);
        FlexibilityCombo.SelectedValue = Box(_current.DefaultEventFlexibilityId);

        BuildEventTypeChips();
        BuildTileChips();
        BuildRoleRows();
        // Delete is offered only for calendars the server has already saved (positive Id).
        ActionBar.ShowDelete = _current.Id > 0;
        ActionBar.DeleteConfirmMessage =
            "Delete calendar \"" + _current.Name + "\"? Existing appointments are not affected.";

        // The baseline is read back from the controls after every field is set, so Save/Cancel
        // stay hidden until the user changes something.
        _baselineSignature = CurrentSignature();
        ActionBar.IsDirty = false;

        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);

        _loading = false;
    }

    private void BuildEventTypeChips()
    {
        // Chip ids are the event type ids themselves, so CollectInto can copy them straight back.
        var selected = _current?.DefaultEventTypeIds ?? [];
        EventTypeChips.Items = _options.EventTypes.Select(t => new ChipVM
        {
            ChipId = t.Id,
            Name = t.Name,
            IsSelected = selected.Contains(t.Id),
        }).ToList();
    }

    private ValueTask OnEventTypeChipsSaved(IReadOnlyList<ChipVM> working)
    {
        // Selection is read from the live control on collect; just refresh the
        // cached list and mark dirty.
        EventTypeChips.Items = working.ToList();
        // MarkDirty compares signatures, so returning to the original selection makes the page
        // clean again.
        MarkDirty();
        return ValueTask.CompletedTask;
    }

    private void BuildTileChips()
    {
        // Example: with tiles [A, B, C] and TileKeys ["C"], chip 2 is selected, and CollectInto
        // maps index 2 back to C; the option order must therefore stay the same between build and
        // collect.
        var selected = _current?.TileKeys ?? [];
        TileChips.Items = _options.Tiles.Select((tile, i) => new ChipVM
        {
            // Positional mapping back to a tile key; TileKeys hold the stable key.
            ChipId = i,
            Name = tile.Name,
            IsSelected = selected.Contains(tile.Key),
        }).ToList();
    }

    private ValueTask OnTileChipsSaved(IReadOnlyList<ChipVM> working)
    {
        TileChips.Items = working.ToList();
        MarkDirty();
        return ValueTask.CompletedTask;
    }

    // -------------------------------------------------------------------------
    // Resource roles (the roles grid)
    // -------------------------------------------------------------------------
    private void BuildRoleRows()
    {
        // Old rows are cleared first; a calendar with no roles leaves the panel empty.
        RolesPanel.Children.Clear();
        foreach (var role in _current?.Roles ?? [])
            RolesPanel.Children.Add(BuildRoleRow(role));
    }

    /// <summary>
    /// A null role gives a blank row with neither combo selected. CollectInto depends on this
    /// shape: a Border holding a Grid with exactly two ComboBoxes, role first.
    /// </summary>
    private Border BuildRoleRow(CalendarRoleAssignmentDto? role)
    {
        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var card = new Border
        {
            Style = (Style)Application.Current.Resources["GaltaroListRowBorderStyle"],
            Child = grid,
        };

        var roleCombo = new ComboBox
        {
            PlaceholderText = "Role (lane)",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemsSource = _options.EventRoles,
            DisplayMemberPath = nameof(CalendarLookupOptionDto.Name),
            SelectedValuePath = nameof(CalendarLookupOptionDto.Id),
            SelectedValue = Box(role?.EventRoleId ?? 0),
        };
        // The handler is attached after SelectedValue is set in the initializer, so the initial
        // value does not mark the page dirty.
        roleCombo.SelectionChanged += OnFieldChanged;
        Grid.SetColumn(roleCombo, 0);

        var valueCombo = new ComboBox
        {
            PlaceholderText = "Value source",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            ItemsSource = _options.EntityValueSources,
            DisplayMemberPath = nameof(CalendarLookupOptionDto.Name),
            SelectedValuePath = nameof(CalendarLookupOptionDto.Id),
            SelectedValue = Box(role?.EntityValueSourceId ?? 0),
        };
        valueCombo.SelectionChanged += OnFieldChanged;
        Grid.SetColumn(valueCombo, 1);

        var remove = new HyperlinkButton
        {
            Content = new FontIcon { Glyph = "\uE74D", FontSize = 14 },
            VerticalAlignment = VerticalAlignment.Center,
        };
        remove.Content = new FontIcon
        {
            Glyph = "\uE74D",
            FontSize = 12,
            FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
        };
        ((FontIcon)remove.Content).Glyph = "\uE74D"; // Delete
        remove.Padding = new Thickness(4);
        ToolTipService.SetToolTip(remove, "Remove role");
        remove.Click += (_, _) =>
        {
            // MarkDirty reads only the rows that remain, so removing a blank row that was just
            // added leaves the page clean.
            RolesPanel.Children.Remove(card);
            MarkDirty();
        };
        Grid.SetColumn(remove, 2);

        // The role combo must be added before the value combo, because CollectInto reads the role
        // id from the first ComboBox.
        grid.Children.Add(roleCombo);
        grid.Children.Add(valueCombo);
        grid.Children.Add(remove);

        return card;
    }

    private void AddRole_Click(object sender, RoutedEventArgs e)
    {
        // A blank row is skipped by CollectInto, so adding one does not change the signature and
        // does not enable Save on its own.
        RolesPanel.Children.Add(BuildRoleRow(null));
        MarkDirty();
    }

    private void CollectFields()
    {
        if (_current is not null)
            CollectInto(_current);
    }

    // -------------------------------------------------------------------------
    // Dirty tracking / actions
    // -------------------------------------------------------------------------
    private void CollectInto(CalendarMaintenanceDto t)
    {
        t.Name = NameBox.Text.Trim();
        // An empty NumberBox reports NaN, which becomes 0; fractions are truncated, for example
        // 3.7 becomes 3.
        t.SortOrder = double.IsNaN(SortOrderBox.Value) ? 0 : (int)SortOrderBox.Value;
        t.QuickAdd = QuickAddSwitch.IsOn;
        // No selection becomes 0, which Save rejects for both filters.
        t.EventFilterId = EventFilterCombo.SelectedValue is int filter ? filter : 0;
        t.EntityFilterId = EntityFilterCombo.SelectedValue is int entity ? entity : 0;
        t.DefaultEventStatusId = StatusCombo.SelectedValue is int status ? status : 0;
        t.DefaultEventFlexibilityId = FlexibilityCombo.SelectedValue is int flexibility ? flexibility : 0;
        t.DefaultEventTypeIds = (EventTypeChips.Items ?? [])
            .Where(c => c.IsSelected)
            .Select(c => c.ChipId)
            .ToList();
        // Chip ids outside the current tile range are dropped rather than indexed.
        t.TileKeys = (TileChips.Items ?? [])
            .Where(c => c.IsSelected && c.ChipId >= 0 && c.ChipId < _options.Tiles.Count)
            .Select(c => _options.Tiles[c.ChipId].Key)
            .ToList();
        // Rows where either combo has no selection are left out of Roles.
        t.Roles = RolesPanel.Children
            .OfType<Border>()
            .Select(b => b.Child as Grid)
            .Where(g => g is not null)
            .Select(g => g!.Children.OfType<ComboBox>().ToList())
            .Where(combos => combos.Count == 2 &&
                             combos[0].SelectedValue is int && combos[1].SelectedValue is int)
            .Select(combos => new CalendarRoleAssignmentDto
            {
                EventRoleId = (int)combos[0].SelectedValue,
                EntityValueSourceId = (int)combos[1].SelectedValue,
            })
            .ToList();
    }

    private string CurrentSignature()
    {
        // A throwaway probe is used, so checking dirtiness never changes _current.
        var probe = new CalendarMaintenanceDto();
        CollectInto(probe);
        // The lists are sorted so that order does not count as a change; for example, types [3,1]
        // and [1,3] both give "1,3", and a role gives "2:5".
        var types = string.Join(",", probe.DefaultEventTypeIds.OrderBy(x => x));
        var tiles = string.Join(",", probe.TileKeys.OrderBy(x => x, StringComparer.Ordinal));
        var roles = string.Join(",", probe.Roles.Select(r => $"{r.EventRoleId}:{r.EntityValueSourceId}")
            .OrderBy(x => x, StringComparer.Ordinal));

        // Name is already trimmed by CollectInto, so adding trailing spaces alone does not count
        // as an edit.
        return string.Join("|",
            probe.Name, probe.SortOrder, probe.QuickAdd, probe.EventFilterId, probe.EntityFilterId,
            probe.DefaultEventStatusId, probe.DefaultEventFlexibilityId, types, tiles, roles);
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_current is null)
            return;

        // The edits are written into _current before validation, so a rejected save still keeps
        // them in the controls and in _current.
        CollectFields();

        if (string.IsNullOrWhiteSpace(_current.Name))
        {
            ShowError("Enter a calendar name before saving.");
            return;
        }
        if (_current.EventFilterId <= 0 || _current.EntityFilterId <= 0)
        {
            ShowError("Choose both an event filter and an entity filter before saving.");
            return;
        }

        MasterDetail.SetBusy(true);
        // A message left from an earlier error is hidden before the new attempt.
        ErrorBar.IsOpen = false;

        try
        {
            var saved = await _client.GaltaroTenant.Scheduler.UpsertCalendarAsync(_current);
            if (saved is null)
            {
                ShowError("Save did not return the calendar.");
                return;
            }

            // The server's copy replaces the local one; reselecting it triggers a fresh load and a
            // new baseline.
            _current = saved;
            await RefreshListAsync(saved.Id);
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
        if (_current is null)
            return;

        // An unsaved new calendar is discarded by closing the editor; a saved one is fetched
        // again, which drops the local edits.
        if (_current.Id == 0)
        {
            ClearEditor();
            return;
        }

        await LoadCalendarAsync(_current.Id);
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Only calendars the server has saved can be deleted.
        if (_current is null || _current.Id == 0)
            return;

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.Scheduler.DeleteCalendarAsync(_current.Id);
            ClearEditor();
            // Refreshing with no id leaves nothing selected, so the editor stays closed.
            await RefreshListAsync(null);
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

    private void ClearEditor()
    {
        // With _current null, Save, Cancel and Delete return early until a calendar is selected or
        // created.
        _current = null;
        _suppressSelection = true;
        CalendarList.SelectedItem = null;
        _suppressSelection = false;
        MasterDetail.ShowDetail(false);
        MasterDetail.SetHasSelection(false);
    }

    private void OnFieldChanged(object sender, RoutedEventArgs e) => MarkDirty();

    private void OnNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args) =>
        MarkDirty();

    private void MarkDirty()
    {
        // Skipped during PopulateEditor, which sets the baseline itself when it finishes.
        if (_loading)
            return;
        ActionBar.IsDirty = CurrentSignature() != _baselineSignature;
    }

    /// <summary>
    /// Example: 5 becomes a boxed 5, while 0 or a negative id becomes null.
    /// </summary>
    private static object? Box(int id) => id > 0 ? id : null;

    private void ShowError(string message)
    {
        // Each call replaces the previous message; it does not append to it.
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
