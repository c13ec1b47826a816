/*
 * Shows a contact list whose header hides its Type and Note columns at narrow widths, and whose
 * Add button opens an editor dialog. On load it gets its view model from the service provider and
 * applies the header layout once; the size-changed handler applies it again on each resize. Adding
 * sets up a new editor view model with the current entity's id and a None opt-in. It saves through
 * the list view model only when the dialog's primary button is pressed.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Immutable;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.UI.Extensions;
using Uno.UI.Xaml;
using Windows.Foundation;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class ContactControl : UserControl
{
    /// <summary>Width threshold below which Type and Note columns collapse.</summary>
    private const double _mediumBreakpoint = 400;

    public ContactControl()
    {
        this.InitializeComponent();
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing means a later Loaded event does not fetch a second view model and replace
        // the DataContext.
        this.Loaded -= OnLoaded;
        DataContext = this.GetServiceProvider().GetRequiredService<ContactViewModel>();
        ApplyHeaderResponsive(ActualWidth);
    }

    private void Control_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        ApplyHeaderResponsive(e.NewSize.Width);
    }

    private void ApplyHeaderResponsive(double width)
    {
        // At width 399 both columns get zero width and their headers collapse; at 400 Type gets 80
        // and Note takes the remaining star space.
        var wide = width >= _mediumBreakpoint;
        HdrTypeColumn.Width = wide ? new GridLength(80) : new GridLength(0);
        HdrNoteColumn.Width = wide ? new GridLength(1, GridUnitType.Star) : new GridLength(0);
        HdrType.Visibility = wide ? Visibility.Visible : Visibility.Collapsed;
        HdrNote.Visibility = wide ? Visibility.Visible : Visibility.Collapsed;
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        // This returns silently if OnLoaded has not yet set the view model.
        if (DataContext is not ContactViewModel vm)
        {
            return;
        }

        var dialog = new ContactEditorDialog
        {
            Title = "Add Contact",
            XamlRoot = this.XamlRoot,
            PrimaryButtonText = "Save",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
        };

        var editor = this.GetServiceProvider().GetRequiredService<ContactEditorViewModel>();
        var currentEntity = await vm.Model.CurrentEntity;
        // With no current entity, the editor is given id 0.
        await editor.Model.EntityId.SetAsync(currentEntity?.Id ?? 0);
        editor.Model.SetPendingOptIn((int)Galtaro.Data.Dto.Entities.Enums.OptInStatusEnum.None, null);
        dialog.DataContext = editor;

        var result = await dialog.ShowAsync();
        // Cancelling or dismissing the dialog discards the editor without saving anything.
        if (result != ContentDialogResult.Primary)
        {
            return;
        }

        var model = vm.Model;
        var dto = await editor.Model.ToDto();
        await model.UpsertContactAsync(dto);
    }
}
