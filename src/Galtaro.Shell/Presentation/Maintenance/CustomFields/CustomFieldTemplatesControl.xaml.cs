// The "maintenance.fieldTemplates" screen, in the manner of its sibling
// CustomFieldFiltersControl: the template filters of an owner type (entity/template-filters),
// the fields each filter's template holds (entity/templates), and add, edit and delete of a template row
// (entity/template).
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.CustomFields.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields;

public sealed partial class CustomFieldTemplatesControl : UserControl
{
    /// <summary>
    /// Stays null until the first Loaded event resolves it. OnLoaded uses that to tell the first
    /// display from a later re-show, and each loader does nothing while it is null.
    /// </summary>
    private IGaltaroClient? _client;
    /// <summary>
    /// Rows of the selected filter's template, ordered by SortOrder. The add dialog takes its
    /// default sort order from this list, so ClearTemplates empties it whenever no filter is
    /// selected.
    /// </summary>
    private List<CustomFieldTemplateDto> _templates = new();

    public CustomFieldTemplatesControl()
    {
        this.InitializeComponent();
        this.Loaded += OnLoaded;
    }

    /// <summary>
    /// Falls back to Entity while the combo has no selection, for example before OnLoaded fills it.
    /// </summary>
    private CustomFieldOwnerType SelectedOwner =>
        OwnerCombo.SelectedItem is CustomFieldOwnerType ot ? ot : CustomFieldOwnerType.Entity;

    /// <summary>
    /// Null when no filter is picked. LoadTemplatesAsync and ShowTemplateDialogAsync treat that as
    /// nothing to show or edit.
    /// </summary>
    private CustomFieldLookupDto? SelectedFilter => FiltersList.SelectedItem as CustomFieldLookupDto;

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Shown again (its tab reselected): filters may have been added in the Filters tab meanwhile.
        if (_client is not null)
        {
            _ = ReloadFiltersAsync();
            return;
        }
        // Prefers the navigation region's service provider and uses the global ServiceLocator only
        // when the region has none.
        _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetService<IGaltaroClient>();
        OwnerCombo.ItemsSource = Enum.GetValues<CustomFieldOwnerType>();
        OwnerCombo.SelectedIndex = 0; // triggers SelectionChanged -> ReloadFiltersAsync
    }

    private async void OwnerCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        => await ReloadFiltersAsync();

    private async Task ReloadFiltersAsync()
    {
        if (_client is null)
            return;

        // The selection is reset and the templates are cleared, so the right pane never keeps
        // showing a filter of the previously chosen owner type.
        FiltersList.ItemsSource = await _client.GaltaroTenant.Entity.GetTemplateFiltersAsync(SelectedOwner);
        FiltersList.SelectedItem = null;
        ClearTemplates();
    }

    private void ClearTemplates()
    {
        _templates = new();
        TemplatesList.ItemsSource = null;
        AddTemplateButton.IsEnabled = false;
    }

    private async void FiltersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        => await LoadTemplatesAsync();

    private async Task LoadTemplatesAsync()
    {
        if (_client is null || SelectedFilter is null)
        {
            ClearTemplates();
            return;
        }

        // The owner and filter are read at call time. A reload after a save or delete therefore
        // follows whatever is selected by then.
        _templates = (await _client.GaltaroTenant.Entity.GetTemplatesAsync(SelectedOwner, SelectedFilter.Id))
            .OrderBy(t => t.SortOrder)
            .ToList();
        TemplatesList.ItemsSource = _templates;
        AddTemplateButton.IsEnabled = true;
    }

    private async void AddTemplate_Click(object sender, RoutedEventArgs e)
        => await ShowTemplateDialogAsync(null);

    private async void EditTemplate_Click(object sender, RoutedEventArgs e)
    {
        // The row's Edit button carries the whole template DTO in its Tag, and that DTO seeds the
        // dialog.
        if (sender is FrameworkElement { Tag: CustomFieldTemplateDto existing })
            await ShowTemplateDialogAsync(existing);
    }

    private async Task ShowTemplateDialogAsync(CustomFieldTemplateDto? existing)
    {
        if (_client is null || SelectedFilter is null)
            return;

        // Owner and filter id are captured before the first await. The saved row then belongs to
        // the filter that was selected when the dialog was opened.
        var owner = SelectedOwner;
        var filterId = SelectedFilter.Id;
        var fields = await _client.GaltaroTenant.Entity.GetTemplateFieldsAsync(owner);

        var fieldCombo = new ComboBox
        {
            Header = "Custom field",
            ItemsSource = fields,
            DisplayMemberPath = "Name",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            SelectedItem = fields.FirstOrDefault(f => f.Id == existing?.CustomFieldId),
        };
        // The default sort order is the edited row's own value, or 1 for an empty template, or one
        // past the highest. For example, rows with 1, 3 and 5 give 6.
        var sortBox = new NumberBox
        {
            Header = "Sort order",
            Minimum = 0,
            SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
            Value = existing?.SortOrder ?? (_templates.Count == 0 ? 1 : _templates.Max(t => t.SortOrder) + 1),
        };

        var panel = new StackPanel { Spacing = 10, Width = 360 };
        panel.Children.Add(fieldCombo);
        panel.Children.Add(sortBox);

        // Save starts disabled unless the edited row's field was found in the fetched field list.
        var dlg = new ContentDialog
        {
            Title = existing is null ? "Add template field" : "Edit template field",
            Content = panel,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = this.XamlRoot,
            IsPrimaryButtonEnabled = fieldCombo.SelectedItem is not null,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);

        // A template row needs a field: Save stays disabled until one is chosen.
        fieldCombo.SelectionChanged += (_, _) => dlg.IsPrimaryButtonEnabled = fieldCombo.SelectedItem is not null;

        // Also gives up if the selection is somehow not a CustomFieldLookupDto, so no row is saved
        // without a field.
        if (await dlg.ShowAsync() != ContentDialogResult.Primary || fieldCombo.SelectedItem is not CustomFieldLookupDto field)
            return;

        // Id is 0 when adding and the row's own id when editing, and both cases go through
        // UpsertTemplateAsync. A cleared NumberBox yields NaN, which is saved as 0. Fractions are
        // truncated, so 2.7 becomes 2.
        var dto = new CustomFieldTemplateDto
        {
            Id = existing?.Id ?? 0,
            FilterId = filterId,
            CustomFieldId = field.Id,
            CustomFieldName = field.Name,
            SortOrder = double.IsNaN(sortBox.Value) ? 0 : (int)sortBox.Value,
        };
        await _client.GaltaroTenant.Entity.UpsertTemplateAsync(owner, dto);
        // Reloading re-sorts the list by SortOrder, so an edited row moves to its new place.
        await LoadTemplatesAsync();
    }

    private async void DeleteTemplate_Click(object sender, RoutedEventArgs e)
    {
        // The Delete button's Tag holds only the row id as an int, unlike the Edit button, which
        // carries the DTO.
        if (_client is null || sender is not FrameworkElement { Tag: int id })
            return;

        // Close is the default button, so pressing Enter cancels rather than deletes.
        var dlg = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = "Remove this field from the template?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);

        if (await dlg.ShowAsync() != ContentDialogResult.Primary)
            return;

        // The owner is read when the deletion is confirmed, and the list reloads for the current
        // filter.
        await _client.GaltaroTenant.Entity.DeleteTemplateAsync(SelectedOwner, id);
        await LoadTemplatesAsync();
    }
}
