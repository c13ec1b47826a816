/*
 * Lists contact tags through a ContactTagsViewModel and lets the user add, edit and delete them
 * through dialogs. On load it keeps a bound view model or resolves one, then loads the list.
 * Adding, and changing the current grid cell, both open a ContactTagEditorDialog backed by a newly
 * resolved editor view model. After confirmation the dialog's colors and flavor are merged into
 * the editor's DTO and upserted. Deleting asks for confirmation and removes the tag by the integer
 * id on the clicked button's Tag. Services come from the navigation region's provider, or the
 * global ServiceLocator when that is null.
 */
using System;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinUI.TableView;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags
{
    public sealed partial class ContactTagsControl : UserControl
    {
        public ContactTagsControl()
        {
            this.InitializeComponent();
            // Each Loaded event runs OnLoaded, which reloads the tag list.
            this.Loaded += OnLoaded;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // A DataContext that is already a ContactTagsViewModel is kept; a new one is resolved
            // only otherwise.
            if (this.DataContext is not ContactTagsViewModel)
            {
                var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
                this.DataContext = services.GetRequiredService<ContactTagsViewModel>();
            }

            // This second check mainly binds the typed variable, since GetRequiredService throws
            // rather than returning null.
            if (this.DataContext is not ContactTagsViewModel vm)
                return;

            await vm.Model.LoadAsync();
        }

        private async void Add_Click(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is not ContactTagsViewModel vm)
                return;

            // Use the region's service provider, or fall back to the global ServiceLocator.
            var sp = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            var editorVm = sp.GetRequiredService<ContactTagEditorViewModel>();
            var dialog = new ContactTagEditorDialog
            {
                Title = "Add Opt-In Tag",
                XamlRoot = this.XamlRoot,
                DefaultButton = ContentDialogButton.Primary,
                DataContext = editorVm
            };

            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                // ToDto supplies the editor's fields, while colors and flavor are read from the
                // dialog itself; the with-expression overrides just those four properties.
                var dto = (await editorVm.Model.ToDto()) with
                {
                    BackgroundColor = dialog.GetBackgroundColor(),
                    BorderColor = dialog.GetBorderColor(),
                    TextColor = dialog.GetTextColor(),
                    Flavor = dialog.GetFlavor()
                };
                // The same upsert call stores both new and edited tags.
                await vm.Model.UpsertAsync(dto);
            }
        }

        private async void CurrentCellChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.DataContext is not ContactTagsViewModel vm)
                return;

            if (e.NewValue is not TableViewCellSlot cell)
                return;

            if (sender is not TableView grid)
                return;

            // The cell's column index is matched against visible columns only. For example, with
            // the second column hidden, index 2 refers to the fourth declared column.
            var visibleColumns = grid.Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
            // Cells in the column tagged "CommandColumn" never open the editor.
            if (cell.Column >= 0 && cell.Column < visibleColumns.Count && visibleColumns[cell.Column].Tag as string == "CommandColumn")
                return;

            // Skips slots whose row is outside the items, such as a negative row.
            if (cell.Row < 0 || cell.Row >= grid.Items.Count)
                return;

            // The cast throws if an item is not a ContactTagDto.
            var item = (ContactTagDto)grid.Items[cell.Row];

            // Use the region's service provider, or fall back to the global ServiceLocator.
            var sp = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            var editorVm = sp.GetRequiredService<ContactTagEditorViewModel>();
            await editorVm.Model.LoadFromDto(item);

            var dialog = new ContactTagEditorDialog
            {
                Title = "Edit Opt-In Tag",
                XamlRoot = this.XamlRoot,
                DefaultButton = ContentDialogButton.Primary,
                DataContext = editorVm
            };

            // Colors and flavor are set on the dialog, matching the getters that are read back
            // after it closes.
            dialog.SetColors(item.BackgroundColor, item.BorderColor, item.TextColor);
            dialog.SetFlavor(item.Flavor);

            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                var dto = (await editorVm.Model.ToDto()) with
                {
                    BackgroundColor = dialog.GetBackgroundColor(),
                    BorderColor = dialog.GetBorderColor(),
                    TextColor = dialog.GetTextColor(),
                    Flavor = dialog.GetFlavor()
                };
                await vm.Model.UpsertAsync(dto);
            }
            // Runs after both save and cancel, clearing the grid selection.
            grid.DeselectAll();
        }

        private async void DeleteClicked(object sender, RoutedEventArgs e)
        {
            // Senders that are not a HyperlinkButton, or whose Tag is not an int, are ignored.
            if ((sender as HyperlinkButton)?.Tag is not int tagId)
                return;

            // Close is the default button, so the default action cancels the deletion.
            var dialog = new ContentDialog
            {
                Title = "Confirm Deletion",
                Content = "Are you sure you want to delete this opt-in tag?",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot
            };
            Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            var result = await dialog.ShowAsync();
            // The view model is checked only after confirmation; without one, nothing is deleted.
            if (result == ContentDialogResult.Primary && this.DataContext is ContactTagsViewModel vm)
            {
                await vm.Model.DeleteAsync(tagId);
            }
        }
    }
}
