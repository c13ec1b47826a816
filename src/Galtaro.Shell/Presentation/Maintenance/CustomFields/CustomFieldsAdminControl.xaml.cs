/*
 * Lists, adds, edits and deletes custom fields through a view model's model. On load the control
 * uses a host-supplied view model or resolves one, then loads the list. Add and row clicks open an
 * editor dialog, empty or pre-filled, and save any non-null result with a single upsert call.
 * Delete confirms first, then removes by id. Each handler quietly does nothing when the
 * DataContext is not the expected view model.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields;

/// <summary>A reusable <see cref="UserControl"/> that lists every custom
/// field with an Add button, a dialog-based edit per row, and a
/// per-row delete. Persistence happens through the
/// <see cref="CustomFieldsAdminViewModel"/>'s model.</summary>
public sealed partial class CustomFieldsAdminControl : UserControl
{
    public CustomFieldsAdminControl()
    {
        this.InitializeComponent();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // A view model already set by the host is kept. Otherwise the navigation region's service
        // provider is preferred over the global locator.
        if (DataContext is not CustomFieldsAdminViewModel)
        {
            var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            DataContext = services.GetRequiredService<CustomFieldsAdminViewModel>();
        }

        if (DataContext is CustomFieldsAdminViewModel vm)
            await vm.Model.LoadAsync();
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        var updated = await CustomFieldEditorDialog.ShowAsync(XamlRoot,
            existing: null);
        // A null result means the dialog was cancelled, so nothing is saved.
        if (updated is null) return;
        if (DataContext is CustomFieldsAdminViewModel vm)
            await vm.Model.UpsertAsync(updated);
    }

    private async void Row_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe)            return;
        // Each row carries its DTO in Tag. Passing it as existing pre-fills the editor, and the
        // same upsert stores the edit.
        if (fe.Tag is not CustomFieldAdminDto existing)   return;
        var updated = await CustomFieldEditorDialog.ShowAsync(XamlRoot,
            existing);
        if (updated is null) return;
        if (DataContext is CustomFieldsAdminViewModel vm)
            await vm.Model.UpsertAsync(updated);
    }

    private async void DeleteClicked(object sender, RoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe)    return;
        // Delete buttons carry the field's int id in Tag, not the DTO that rows carry.
        if (fe.Tag is not int id)                 return;

        var dlg = new ContentDialog
        {
            Title             = "Confirm Deletion",
            Content           = "Delete this custom field and its lookup values?",
            PrimaryButtonText = "Delete",
            CloseButtonText   = "Cancel",
            DefaultButton     = ContentDialogButton.Close,
            XamlRoot          = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);

        var result = await dlg.ShowAsync();
        // Cancel or any other dismissal aborts. Close is the default button, so pressing Enter
        // does not delete.
        if (result != ContentDialogResult.Primary)
            return;

        if (DataContext is CustomFieldsAdminViewModel vm)
            await vm.Model.DeleteAsync(id);
    }
}
