/*
 * Edits the event item look-up table in a master-detail view. On load it fetches three picker
 * lists, each headed by a shared "(none)" entry, and then the item list. Selecting a row fetches
 * the full item and Open copies it into the editor fields. A pipe-joined signature of the field
 * values is compared against the one captured at open time to drive the action bar's dirty and
 * save states. Save upserts the item, refreshes the list and reopens the returned item. Cancel
 * reloads the item or discards a new one, and delete removes it, while failed calls surface in the
 * error bar.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Configuration;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Areas.LookupAdmin;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Helpers;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.EventPlans;

/// <summary>
/// Maintains the event items look-up table. Renewal notices look items up by
/// name, so renaming an item changes the notices. A message with formatting is
/// shown as text until it is replaced with plain text.
/// </summary>
public sealed partial class EventItemsControl : UserControl, IClosableControl
{
    /// <summary>
    /// Shared placeholder with Id 0, used as the first picker entry and as Pick's fallback, so an
    /// unset reference round-trips as 0 on save.
    /// </summary>
    private static readonly NamedLookupDto None = new() { Id = 0, Name = "(none)" };
    private readonly IGaltaroClient _client;

    private List<NamedLookupDto> _types = new();
    private List<NamedLookupDto> _filters = new();
    private List<NamedLookupDto> _eventTypes = new();

    private EventItemAdminDto? _current;
    /// <summary>
    /// True while the message is edited as plain text: either it was never rich or the user
    /// confirmed replacement. Sent as ReplaceMessage on save.
    /// </summary>
    private bool _replacing;
    /// <summary>
    /// Blocks MarkDirty while Open fills the fields, because each assignment can raise a change
    /// handler before the baseline is taken.
    /// </summary>
    private bool _loading;
    /// <summary>
    /// Set around selection changes made in code so ItemList_SelectionChanged does not start a
    /// server load for them.
    /// </summary>
    private bool _suppressSelection;
    private string _baselineSignature = string.Empty;

    public EventItemsControl()
    {
        InitializeComponent();
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider)
            .GetRequiredService<IGaltaroClient>();

        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
        // Clearing the selection raises SelectionChanged with null, which the handler ignores, so
        // no item is loaded.
        MasterDetail.BackToMasterRequested += (_, _) => ItemList.SelectedItem = null;
        Loaded += OnLoaded;
    }

    public event EventHandler? CloseRequested;

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed so a later Loaded, such as after re-adding the control, does not refetch
        // the pickers.
        Loaded -= OnLoaded;
        try
        {
            LookupAdminArea area = _client.GaltaroTenant.LookupAdmin;
            NamedLookupDto none = None;
            List<NamedLookupDto> types = await area.ListEventItemTypesAsync();
            _types = new List<NamedLookupDto>(1 + types.Count) { none };
            _types.AddRange(types);

            _filters = new List<NamedLookupDto> { None };
            // Entries with Id 0 or below are dropped so only the shared placeholder carries Id 0.
            _filters.AddRange((await area.ListEntityFiltersAsync()).Where(f => f.Id > 0));

            none = None;
            List<NamedLookupDto> eventTypes = await area.ListEventTypesForPickerAsync();
            _eventTypes = new List<NamedLookupDto>(1 + eventTypes.Count) { none };
            _eventTypes.AddRange(eventTypes);

            TypeCombo.ItemsSource = _types;
            FilterCombo.ItemsSource = _filters;
            EventTypeCombo.ItemsSource = _eventTypes;
        }
        catch (Exception exception)
        {
            ShowError(exception.Message);
        }

        // Runs even when picker loading failed, so the list still appears with the error bar open.
        await RefreshListAsync();
        MasterDetail.ShowDetail(false);
    }

    private async Task RefreshListAsync(int? selectId = null)
    {
        ListSpinner.IsActive = true;
        try
        {
            List<EventItemAdminDto> rows = await _client.GaltaroTenant.LookupAdmin.ListEventItemsAsync();
            // Replacing ItemsSource can raise SelectionChanged, so the flag keeps that from
            // loading an item.
            _suppressSelection = true;
            ItemList.ItemsSource = rows;
            _suppressSelection = false;
            // Reselecting is not suppressed, so it raises SelectionChanged and loads the matched
            // item through LoadAsync.
            if (selectId is { } id && rows.FirstOrDefault(i => i.Id == id) is { } match)
            {
                ItemList.SelectedItem = match;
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

    private async void ItemList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelection || ItemList.SelectedItem is not EventItemAdminDto row)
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
            Open(await _client.GaltaroTenant.LookupAdmin.GetEventItemAsync(id));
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
        _suppressSelection = true;
        ItemList.SelectedItem = null;
        _suppressSelection = false;
        // A fresh DTO has Id 0, which MarkDirty, the action bar flags and cancel all treat as a
        // new item.
        Open(new EventItemAdminDto());
        NameBox.Focus(FocusState.Programmatic);
    }

    /// <summary>
    /// Falls back to the list's first entry, which is the placeholder in lists built on load. For
    /// example, id 7 missing from the list selects "(none)". An empty list, after a failed load,
    /// yields None itself.
    /// </summary>
    private static NamedLookupDto Pick(List<NamedLookupDto> items, int id)
        => items.FirstOrDefault(i => i.Id == id) ?? (items.Count > 0 ? items[0] : None);

    private void Open(EventItemAdminDto item)
    {
        _current = item;
        _loading = true;
        // Plain messages open straight into the text box, while rich ones start as a read-only
        // preview.
        _replacing = !item.MessageIsRich;
        NameBox.Text = item.Name;
        DescriptionBox.Text = item.Description ?? string.Empty;
        SymbolBox.Text = item.Symbol ?? string.Empty;
        TypeCombo.SelectedItem = Pick(_types, item.EventItemTypeId);
        FilterCombo.SelectedItem = Pick(_filters, item.EntityFilterId);
        EventTypeCombo.SelectedItem = Pick(_eventTypes, item.EventTypeId);
        PreviewText.Text = string.IsNullOrWhiteSpace(item.MessageText) ? "(empty)" : item.MessageText;
        // A rich message leaves the box empty, so its baseline signature ends with an empty
        // message part.
        MessageBox.Text = item.MessageIsRich ? string.Empty : item.MessageText ?? string.Empty;
        ShowMessageMode();
        PlansText.Text = item.Plans.Count == 0
            ? "Not in any plan."
            : string.Join(", ", item.Plans.Select(p => p.Name));
        // Taken after every field is filled and before _loading clears, so the first MarkDirty
        // compares equal for an existing item.
        _baselineSignature = Signature();
        ActionBar.ShowDelete = item.Id > 0;
        // A new item can always be cancelled, which discards it.
        ActionBar.AlwaysEnableCancel = item.Id == 0;
        _loading = false;
        // Sets CanSave and IsDirty for the opened state. For a new item, dirty follows whether the
        // name is non-empty.
        MarkDirty();
        MasterDetail.ShowDetail(true);
        MasterDetail.SetHasSelection(true);
    }

    private void ShowMessageMode()
    {
        RichPreview.Visibility = _replacing ? Visibility.Collapsed : Visibility.Visible;
        MessageBox.Visibility = _replacing ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>Switches the editor to the message's plain text and marks the item so the
    /// message is replaced when it is saved.</summary>
    private async void ReplaceMessage_Click(object sender, RoutedEventArgs e)
    {
        if (_current is null)
        {
            return;
        }

        ContentDialog dialog = new()
        {
            Title = "Replace the message?",
            Content = "The formatting (fonts, colours, bold) will be lost. You'll start from the message's text.",
            PrimaryButtonText = "Replace",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        if (await dialog.ShowAsync() == ContentDialogResult.Primary)
        {
            _replacing = true;
            MessageBox.Text = _current.MessageText ?? string.Empty;
            ShowMessageMode();
            MarkDirty();
            MessageBox.Focus(FocusState.Programmatic);
        }
    }

    /// <summary>
    /// Builds a value such as "Renewal||R|2|0|5|text". The "replace:" prefix makes a confirmed rich
    /// replacement differ from the baseline even when the text is empty: "replace:" against "".
    /// </summary>
    private string Signature()
        => string.Join("|",
            NameBox.Text.Trim(),
            DescriptionBox.Text.Trim(),
            SymbolBox.Text.Trim(),
            (TypeCombo.SelectedItem as NamedLookupDto)?.Id,
            (FilterCombo.SelectedItem as NamedLookupDto)?.Id,
            (EventTypeCombo.SelectedItem as NamedLookupDto)?.Id,
            _replacing && _current?.MessageIsRich == true ? "replace:" + MessageBox.Text : MessageBox.Text);

    private void OnFieldChanged(object sender, RoutedEventArgs e) => MarkDirty();

    private void MarkDirty()
    {
        if (_loading || _current is null)
        {
            return;
        }

        bool hasName = NameBox.Text.Trim().Length > 0;
        ActionBar.CanSave = hasName;
        // A new item is dirty as soon as it has a name. An existing one is dirty when any field
        // differs from the baseline.
        ActionBar.IsDirty = _current.Id == 0 ? hasName : Signature() != _baselineSignature;
    }

    private async void OnSaveRequested(object? sender, EventArgs e)
    {
        if (_current is null)
        {
            return;
        }

        // Only the name is trimmed, so description and symbol are sent exactly as typed even
        // though the signature trims them. An unselected combo sends 0.
        EventItemAdminDto dto = new()
        {
            Id = _current.Id,
            Name = NameBox.Text.Trim(),
            Description = DescriptionBox.Text,
            Symbol = SymbolBox.Text,
            EventItemTypeId = (TypeCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            EntityFilterId = (FilterCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            EventTypeId = (EventTypeCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            ReplaceMessage = _replacing,
            MessageText = MessageBox.Text
        };

        MasterDetail.SetBusy(true);
        // Closes any earlier error so a failure here is the only one shown.
        ErrorBar.IsOpen = false;
        try
        {
            EventItemAdminDto saved = await _client.GaltaroTenant.LookupAdmin.UpsertEventItemAsync(dto);
            // Refreshing first puts the saved row back in the list and selects it. Open then shows
            // the server's values and resets the baseline.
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
        if (_current is null)
        {
            return;
        }

        // An unsaved new item is simply dropped, while an existing one is fetched again to discard
        // the edits.
        if (_current.Id == 0)
        {
            _current = null;
            MasterDetail.ShowDetail(false);
        }
        else
        {
            await LoadAsync(_current.Id);
        }
    }

    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Only stored items with a positive Id can be deleted, which matches ShowDelete in Open.
        if (_current is not { Id: > 0 } item)
        {
            return;
        }

        MasterDetail.SetBusy(true);
        try
        {
            await _client.GaltaroTenant.LookupAdmin.DeleteEventItemAsync(_current.Id);
            _current = null;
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

    /// <summary>
    /// Every failed server call reports through here. Save closes the bar again before its next
    /// attempt.
    /// </summary>
    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
