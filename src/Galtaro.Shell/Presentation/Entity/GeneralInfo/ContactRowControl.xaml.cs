/*
 * Shows one contact in a WinUI row, hiding the type and note columns when the row is narrower than
 * 400, and opens an editor dialog or a delete confirmation when clicked. Both click handlers need
 * the row's DataContext to be an EntityContactDto. They then walk up the visual tree to find the
 * ContactViewModel whose Model saves or deletes the contact. Before the editor opens, the
 * contact's values are copied field by field into a new ContactEditorViewModel.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class ContactRowControl : UserControl
{
    private const double _mediumBreakpoint = 400;

    public ContactRowControl()
    {
        this.InitializeComponent();
    }

    private void OnSizeChanged(object sender, SizeChangedEventArgs e)
    {
        // A width of exactly 400 counts as wide; at 399 both columns shrink to zero width and
        // their cells collapse.
        bool showExtended = e.NewSize.Width >= _mediumBreakpoint;
        TypeColumn.Width = showExtended ? new GridLength(80) : new GridLength(0);
        NoteColumn.Width = showExtended ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        TypeCell.Visibility = showExtended ? Visibility.Visible : Visibility.Collapsed;
        NoteCell.Visibility = showExtended ? Visibility.Visible : Visibility.Collapsed;
    }

    private ContactViewModel? FindViewModel()
    {
        DependencyObject? current = this;
        while (current != null)
        {
            // The walk starts at this control itself, and the nearest element whose DataContext is
            // a ContactViewModel wins; it returns null once GetParent runs past the root.
            if (current is FrameworkElement fe && fe.DataContext is ContactViewModel vm)
            {
                return vm;
            }
            current = VisualTreeHelper.GetParent(current);
        }
        return null;
    }

    private async void Row_Click(object sender, RoutedEventArgs e)
    {
        // If either lookup fails, the click does nothing and no dialog is shown.
        if (DataContext is not EntityContactDto contact) return;
        if (FindViewModel() is not { } viewModel) return;

        var dialog = new ContactEditorDialog
        {
            Title = "Edit Contact",
            XamlRoot = this.XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary
        };

        // Populate editor state from existing contact
        var editorViewModel = ServiceLocator.GetRequiredService<ContactEditorViewModel>();
        // Each value is awaited in turn before the dialog opens, so the editor shows the contact's
        // current data.
        await editorViewModel.Model.ContactId.SetAsync(contact.Id);
        await editorViewModel.Model.EntityId.SetAsync(contact.EntityId);
        await editorViewModel.Model.ContactTypeId.SetAsync(contact.ContactTypeId);
        await editorViewModel.Model.Contact.SetAsync(contact.Contact);
        await editorViewModel.Model.Notes.SetAsync(contact.Notes);
        editorViewModel.Model.SetPendingOptIn(contact.OptInStatusId, contact.AssignedTagIds);

        dialog.DataContext = editorViewModel;

        var result = await dialog.ShowAsync();
        // Only Save writes the edited DTO back; Cancel or dismissing the dialog discards the
        // edits.
        if (result == ContentDialogResult.Primary)
        {
            var model = viewModel.Model;
            await model.UpsertContactAsync(await editorViewModel.Model.ToDto());
        }
    }

    private async void Delete_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not EntityContactDto contact) return;
        if (FindViewModel() is not { } viewModel) return;

        // Cancel is the default button, so pressing Enter dismisses the dialog instead of
        // deleting.
        var confirmation = new ContentDialog
        {
            Title = "Confirm Deletion",
            Content = "Are you sure you want to delete this Contact?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirmation);
        
        var result = await confirmation.ShowAsync();
        if (result == ContentDialogResult.Primary)
        {
            // The contact is removed by its Id only after Delete is pressed.
            await viewModel.Model.DeleteContactAsync(contact.Id);
        }
    }
}
