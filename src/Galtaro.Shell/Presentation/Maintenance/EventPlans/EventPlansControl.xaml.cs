/*
 * Runs a master/detail editor for event plans: a list of plans, and a form for the selected or
 * newly added plan with name, description, type, entity filter and an ordered list of steps.
 * Lookups are fetched once on load, then the plan list; picking a row fetches the full plan, and
 * Open copies it into the form and records a signature of the form's state as a baseline. Each
 * edit calls MarkDirty, which validates the form and compares the current signature with that
 * baseline to drive the action bar. Save, cancel and delete go through the client and then reload
 * the list or the plan. Step edits change the working plan's Items directly, and the step rows are
 * rebuilt after each add, move or removal.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Uno.Extensions.Navigation.UI;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Galtaro.Shell.Presentation.Maintenance.EventPlans;

// Maintains event plans: each plan carries an ordered list of event items
// that fire at relative day offsets.
public sealed partial class EventPlansControl : UserControl, IClosableControl
{
    /// <summary>
    /// A blank entry so the plan type combo can be cleared back to unset.
    /// </summary>
    private static readonly NamedLookupDto None = new() { Id = 0, Name = "(none)" };

    private readonly IGaltaroClient _client;
    private List<NamedLookupDto> _types = [];
    private List<NamedLookupDto> _filters = [];
    private List<NamedLookupDto> _items = [];

    /// <summary>
    /// The plan shown in the editor, or null when none is open; the step rows read and write its
    /// Items list directly.
    /// </summary>
    private EventPlanAdminDto? _working;
    /// <summary>
    /// Signature of the form taken right after Open filled it; MarkDirty compares against it to
    /// decide whether an existing plan has changed.
    /// </summary>
    private string _baselineSignature = string.Empty;
    /// <summary>
    /// True while Open fills the controls, so change events raised by that filling do not run
    /// MarkDirty against a half-filled form.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// True while the list's items or selection are changed in code, so PlanList_SelectionChanged
    /// does not start a load.
    /// </summary>
    private bool _suppressSelection;

    public event EventHandler? CloseRequested;

    public EventPlansControl()
    {
        InitializeComponent();

        // Prefers the navigation region's service provider and falls back to the global one when
        // the region has none.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<IGaltaroClient>();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection is not suppressed, but the handler returns because SelectedItem
        // is then null.
        MasterDetail.BackToMasterRequested += (_, _) => PlanList.SelectedItem = null;

        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing keeps the lookups and list from being fetched again if Loaded fires a
        // second time.
        Loaded -= OnLoaded;

        MasterDetail.ShowDetail(false);

        try
        {
            // The pickers are fixed lookup sets: plan types, entity filters,
            // and the known event items.
            _types = [None, .. await _client.GaltaroTenant.LookupAdmin.ListEventPlanTypesAsync()];
            // Only filters with a positive Id are offered, and there is no blank entry, because
            // MarkDirty requires a filter to be chosen.
            _filters = (await _client.GaltaroTenant.LookupAdmin.ListEntityFiltersAsync()).Where(f => f.Id > 0).ToList();
            _items = await _client.GaltaroTenant.LookupAdmin.ListEventItemsForPickerAsync();

            TypeCombo.ItemsSource = _types;
            FilterCombo.ItemsSource = _filters;
        }
        catch (Exception exception)
        {
            ShowError(exception.Message);
        }

        // Runs even when the lookups failed, so the plan list still appears.
        await RefreshListAsync();
    }

    // ===== Master list =====

    private async Task RefreshListAsync(int? selectId = null)
    {
        ListSpinner.IsActive = true;

        try
        {
            var plans = await _client.GaltaroTenant.LookupAdmin.ListEventPlansAsync();
            var rows = plans.Select(p => new PlanRow(p)).ToList();

            _suppressSelection = true;
            PlanList.ItemsSource = rows;
            _suppressSelection = false;

            // Selecting the row here is not suppressed, so the selection handler treats it like a
            // user choice and loads that plan.
            if (selectId is int id && rows.FirstOrDefault(r => r.Id == id) is { } row)
            {
                PlanList.SelectedItem = row;
            }
        }
        catch (Exception exception)
        {
            ShowError(exception.Message);
        }
        finally
        {
            ListSpinner.IsActive = false;
        }
    }

    private async void PlanList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || PlanList.SelectedItem is not PlanRow row)
        {
            return;
        }

        await LoadAsync(row.Id);
    }

    private async Task LoadAsync(int id)
    {
        MasterDetail.SetBusy(true);

        try
        {
            Open(await _client.GaltaroTenant.LookupAdmin.GetEventPlanAsync(id));
        }
        catch (Exception exception)
        {
            ShowError(exception.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private void Add_Click(object sender, RoutedEventArgs e)
    {
        // Clears the list selection without triggering a load, since the editor is about to show
        // an unsaved plan.
        _suppressSelection = true;
        PlanList.SelectedItem = null;
        _suppressSelection = false;

        // A fresh plan has Id 0, which the rest of the editor reads as not yet saved.
        Open(new EventPlanAdminDto());
        NameBox.Focus(FocusState.Programmatic);
    }

    // ===== Editor =====

    private void Open(EventPlanAdminDto plan)
    {
        _working = plan;

        _loading = true;
        NameBox.Text = plan.Name;
        DescriptionBox.Text = plan.Description;
        // A type Id with no match, such as 0, shows the "(none)" entry instead of a blank combo.
        TypeCombo.SelectedItem = _types.FirstOrDefault(t => t.Id == plan.EventPlanTypeId) ?? None;
        // Null when the plan's filter is not in the list, which keeps Save disabled until one is
        // picked.
        FilterCombo.SelectedItem = _filters.FirstOrDefault(f => f.Id == plan.EntityFilterId);
        RenderSteps();
        // Taken after every control and step row is filled, so the baseline matches what MarkDirty
        // will compute for an unchanged plan.
        _baselineSignature = Signature();
        ActionBar.ShowDelete = plan.Id > 0;
        ActionBar.AlwaysEnableCancel = plan.Id == 0;
        _loading = false;

        // Called after _loading is cleared to set the initial action bar state: an existing plan
        // starts clean, and a new plan starts invalid because its name is empty.
        MarkDirty();

        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
    }

    private void AddStep_Click(object sender, RoutedEventArgs e)
    {
        if (_working == null)
        {
            return;
        }

        // Start the new step where the previous one ended.
        int days = _working.Items.Count > 0 ? _working.Items[^1].DaysFromStart : 0;

        _working.Items.Add(new EventPlanItemAdminDto { DaysFromStart = days });
        RenderSteps();
        MarkDirty();
    }

    private void RenderSteps()
    {
        // All rows are rebuilt because each row's handlers capture its index, which shifts after a
        // move or removal.
        StepsPanel.Children.Clear();

        var steps = _working?.Items ?? [];
        StepsNote.Visibility = steps.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        for (int index = 0; index < steps.Count; index++)
        {
            StepsPanel.Children.Add(BuildStep(steps, index));
        }
    }

    /// <summary>
    /// Builds one step row: item picker, day offset, then move-up, move-down and remove buttons in
    /// five columns.
    /// </summary>
    private Grid BuildStep(List<EventPlanItemAdminDto> steps, int index)
    {
        var step = steps[index];

        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(280) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150) });
        for (int col = 0; col < 3; col++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }

        // Headers appear only on the first row, so they read as column headings for the whole
        // list.
        var item = new ComboBox
        {
            ItemsSource = _items,
            DisplayMemberPath = nameof(NamedLookupDto.Name),
            PlaceholderText = "Choose an event item",
            SelectedItem = _items.FirstOrDefault(i => i.Id == step.EventItemId),
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Header = index == 0 ? "Event item" : null
        };
        item.SelectionChanged += (_, _) =>
        {
            // Clearing the picker stores 0, which fails the validation in MarkDirty.
            step.EventItemId = (item.SelectedItem as NamedLookupDto)?.Id ?? 0;
            MarkDirty();
        };
        grid.Children.Add(item);

        var days = new NumberBox
        {
            Value = step.DaysFromStart,
            Minimum = 0,
            SmallChange = 1,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
            Header = index == 0 ? "Days from start" : null
        };
        days.ValueChanged += (_, _) =>
        {
            // An empty box gives NaN and is stored as 0; a fractional value is truncated, so 2.7
            // becomes 2.
            step.DaysFromStart = double.IsNaN(days.Value) ? 0 : (int)days.Value;
            MarkDirty();
        };
        Grid.SetColumn(days, 1);
        grid.Children.Add(days);

        // The first row's up button and the last row's down button are disabled, so Move never
        // indexes outside the list.
        AddIconButton(grid, 2, "\uE70E", "Move up", index > 0, () => Move(steps, index, -1));
        AddIconButton(grid, 3, "\uE70D", "Move down", index < steps.Count - 1, () => Move(steps, index, 1));
        AddIconButton(grid, 4, "\uE74D", "Remove step", true, () =>
        {
            steps.RemoveAt(index);
            RenderSteps();
            MarkDirty();
        });

        return grid;
    }

    /// <summary>
    /// Adds a small icon-only button with a tooltip into the given grid column.
    /// </summary>
    private static void AddIconButton(Grid grid, int column, string glyph, string tip, bool enabled, Action onClick)
    {
        var button = new HyperlinkButton
        {
            Padding = new Thickness(4),
            VerticalAlignment = VerticalAlignment.Bottom,
            IsEnabled = enabled,
            Content = new FontIcon { Glyph = glyph, FontSize = 12, FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"] }
        };
        ToolTipService.SetToolTip(button, tip);
        button.Click += (_, _) => onClick();
        Grid.SetColumn(button, column);
        grid.Children.Add(button);
    }

    private void Move(List<EventPlanItemAdminDto> steps, int index, int by)
    {
        (steps[index], steps[index + @by]) = (steps[index + @by], steps[index]);
        RenderSteps();
        MarkDirty();
    }

    // ===== Dirty / save / cancel / delete =====

    private string Signature()
    {
        var builder = new StringBuilder();
        // Text is trimmed so whitespace-only edits do not count as changes; a null selection
        // appends nothing, giving for example "Plan|Notes|3||".
        builder.Append(NameBox.Text.Trim()).Append('|')
               .Append(DescriptionBox.Text.Trim()).Append('|')
               .Append((TypeCombo.SelectedItem as NamedLookupDto)?.Id).Append('|')
               .Append((FilterCombo.SelectedItem as NamedLookupDto)?.Id).Append('|');

        foreach (var step in _working?.Items ?? [])
        {
            // Each step adds "Id:item@days;", so changing an item, a day or the order of steps
            // changes the signature.
            builder.Append(step.Id).Append(':').Append(step.EventItemId).Append('@').Append(step.DaysFromStart).Append(';');
        }

        return builder.ToString();
    }

    private void OnFieldChanged(object sender, RoutedEventArgs e) => MarkDirty();

    private void MarkDirty()
    {
        if (_loading || _working == null)
        {
            return;
        }

        // Save needs a non-blank name, a chosen filter and an event item on every step; a plan
        // with no steps passes the step check.
        bool valid = NameBox.Text.Trim().Length > 0
                     && FilterCombo.SelectedItem is NamedLookupDto
                     && _working.Items.All(i => i.EventItemId > 0);

        ActionBar.CanSave = valid;

        // A new plan is dirty as soon as it is valid; an existing plan needs an
        // actual change before Save is offered.
        ActionBar.IsDirty = _working.Id == 0 ? valid : Signature() != _baselineSignature;
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_working == null)
        {
            return;
        }

        _working.Name = NameBox.Text.Trim();
        _working.Description = DescriptionBox.Text;
        // The "(none)" entry and an empty selection both store 0.
        _working.EventPlanTypeId = (TypeCombo.SelectedItem as NamedLookupDto)?.Id ?? 0;
        _working.EntityFilterId = (FilterCombo.SelectedItem as NamedLookupDto)?.Id ?? 0;

        MasterDetail.SetBusy(true);
        ErrorBar.IsOpen = false;

        try
        {
            var saved = await _client.GaltaroTenant.LookupAdmin.SaveEventPlanAsync(_working);
            // The list is refreshed with the saved plan selected, and Open then resets the editor
            // and baseline to what the server returned.
            await RefreshListAsync(saved.Id);
            Open(saved);
        }
        catch (Exception exception)
        {
            ShowError(exception.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private async void OnCancelRequested(object? sender, EventArgs e)
    {
        if (_working == null)
        {
            return;
        }

        // An unsaved plan has nothing to reload, so cancelling just hides the editor.
        if (_working.Id == 0)
        {
            // Cancelling a new plan closes the editor.
            _working = null;
            MasterDetail.ShowDetail(false);
            return;
        }

        // Fetching the stored plan again discards all unsaved edits, steps included.
        await LoadAsync(_working.Id);
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Only a plan that has been saved, with a positive Id, can be deleted.
        if (_working is not { Id: > 0 } working)
        {
            return;
        }

        MasterDetail.SetBusy(true);

        try
        {
            await _client.GaltaroTenant.LookupAdmin.DeleteEventPlanAsync(_working.Id);
            _working = null;
            MasterDetail.ShowDetail(false);

            await RefreshListAsync();
        }
        catch (Exception exception)
        {
            ShowError(exception.Message);
        }
        finally
        {
            MasterDetail.SetBusy(false);
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    private sealed class PlanRow
    {
        public PlanRow(EventPlanAdminDto dto)
        {
            Id = dto.Id;
            Name = dto.Name;
            // For example, a plan with no type and three items shows "No type · 3 step(s)".
            Summary = $"{dto.EventPlanTypeName ?? "No type"} · {dto.ItemCount} step(s)";
        }

        public int Id { get; }
        public string Name { get; }
        public string Summary { get; }
    }
}
