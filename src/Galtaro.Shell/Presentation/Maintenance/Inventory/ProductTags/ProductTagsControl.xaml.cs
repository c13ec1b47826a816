/*
 * Shows product tags in a table and lets the user add, edit and delete them through dialogs. On
 * load it resolves the view model if the data context is not one, loads the model, caches the tag
 * types and builds row objects that pair each tag with its type name. Adding, editing a clicked
 * cell and confirmed deletion each write through the model, then rebuild the rows with
 * RefreshRowsAsync. RefreshRowsAsync rereads tags and types without calling LoadAsync again.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.UI;
using Windows.UI.Text;
using WinUI.TableView;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags
{
    public sealed partial class ProductTagsControl : UserControl
    {
        /// <summary>
        /// Filled once in OnLoaded and used to fill both dialogs' type lists. RefreshRowsAsync
        /// rereads the types for row names but does not update this field.
        /// </summary>
        private IReadOnlyList<ProductTagTypeDto> _tagTypes = [];

        public ProductTagsControl()
        {
            InitializeComponent();

            Loaded += OnLoaded;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (DataContext is not ProductTagsViewModel)
            {
                // Falls back to the global service locator when the control has no navigation
                // region provider.
                var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
                DataContext = services.GetRequiredService<ProductTagsViewModel>();
            }

            if (DataContext is not ProductTagsViewModel vm) return;

            await vm.Model.LoadAsync();
            var tags = await vm.Model.Tags ?? [];
            _tagTypes = await vm.Model.TagTypes ?? [];

            // Maps a type Id to its name. A duplicate Id makes ToDictionary throw.
            var typeNames = _tagTypes.ToDictionary(t => t.Id, t => t.Name);

            TagsTable.ItemsSource = tags.Select(t =>
            {
                // A tag with no type is looked up as -1. Unless some type has Id -1, that lookup
                // misses and the row gets the default name, null for a reference type.
                return new ProductTagRowVm(t, typeNames.GetValueOrDefault(t.ProductTagTypeId ?? -1));
            }).ToList();
        }

        private async Task RefreshRowsAsync()
        {
            if (DataContext is not ProductTagsViewModel vm) return;

            var tags = await vm.Model.Tags ?? [];
            var refreshedTypeNames = (await vm.Model.TagTypes ?? []).ToDictionary(t => t.Id, t => t.Name);
            // Same lookup as OnLoaded, but it checks HasValue instead of looking up -1.
            TagsTable.ItemsSource = tags.Select(t =>
                new ProductTagRowVm(t, t.ProductTagTypeId.HasValue ? refreshedTypeNames.GetValueOrDefault(t.ProductTagTypeId.Value) : null)
            ).ToList();
        }

        private async void Add_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            if (DataContext is not ProductTagsViewModel vm) return;

            var editorVm = Region.GetServiceProvider(this).GetRequiredService<ProductTagEditorViewModel>();
            var dialog = new ProductTagEditorDialog
            {
                Title = "Add Product Tag",
                XamlRoot = this.XamlRoot,
                DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary,
                DataContext = editorVm,
            };
            dialog.SetTagTypes(_tagTypes, null);

            var result = await dialog.ShowAsync();
            if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary) return;

            var tagDto = await editorVm.Model.ToDto();
            // The dialog's tag type and colors overwrite whatever ToDto produced, because those
            // values are edited through the dialog's own controls rather than the editor model.
            tagDto.ProductTagTypeId = dialog.GetTagTypeId();
            tagDto.BackgroundColor = dialog.GetBackgroundColor();
            tagDto.BorderColor = dialog.GetBorderColor();
            tagDto.TextColor = dialog.GetTextColor();

            await vm.Model.UpsertAsync(tagDto);
            await RefreshRowsAsync();
        }

        private async void CurrentCellChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is not ProductTagsViewModel vm) return;
            if (e.NewValue is not TableViewCellSlot slot) return;
            if (sender is not TableView table) return;

            var visibleColumns = table.Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
            // A cell in the column tagged CommandColumn, which holds the delete link, does not
            // open the editor. slot.Column is used as an index into the visible columns only, so
            // hidden columns must not be counted.
            if (slot.Column >= 0 && slot.Column < visibleColumns.Count && visibleColumns[slot.Column].Tag as string == "CommandColumn")
                return;

            if (slot.Row < 0 || slot.Row >= table.Items.Count) return;

            // The cast holds only while ItemsSource is set by OnLoaded or RefreshRowsAsync, both
            // of which build ProductTagRowVm rows.
            var row = (ProductTagRowVm)table.Items[slot.Row];
            var tagDto = row.Tag!;

            var editorVm = Region.GetServiceProvider(this).GetRequiredService<ProductTagEditorViewModel>();
            // The editor model is loaded from the existing DTO. Saving it back through UpsertAsync
            // updates that tag instead of adding a new one, as long as ToDto keeps its Id.
            await editorVm.Model.LoadFromDto(tagDto);

            var dialog = new ProductTagEditorDialog
            {
                Title = "Edit Product Tag",
                XamlRoot = this.XamlRoot,
                DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Primary,
                DataContext = editorVm,
            };
            dialog.SetTagTypes(_tagTypes, tagDto.ProductTagTypeId);
            dialog.SetColors(tagDto.BackgroundColor, tagDto.BorderColor, tagDto.TextColor);

            var result = await dialog.ShowAsync();
            if (result != Microsoft.UI.Xaml.Controls.ContentDialogResult.Primary)
            {
                // Selection is cleared on both the cancel path and the save path.
                table.DeselectAll();
                return;
            }

            var updatedDto = await editorVm.Model.ToDto();
            updatedDto.ProductTagTypeId = dialog.GetTagTypeId();
            updatedDto.BackgroundColor = dialog.GetBackgroundColor();
            updatedDto.BorderColor = dialog.GetBorderColor();
            updatedDto.TextColor = dialog.GetTextColor();

            await vm.Model.UpsertAsync(updatedDto);
            await RefreshRowsAsync();

            table.DeselectAll();
        }

        private async void DeleteClicked(object sender, RoutedEventArgs e)
        {
            // The delete link's Tag must hold the tag's int id. With anything else, the click does
            // nothing.
            if ((sender as HyperlinkButton)?.Tag is not int id) return;
            if (DataContext is not ProductTagsViewModel vm) return;

            // Close is the default button, so pressing Enter cancels and deletion needs an
            // explicit click on Delete.
            var confirmation = new ContentDialog
            {
                Title = "Confirm Deletion",
                Content = "Are you sure you want to delete this product tag? It will be removed from all products.",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = Microsoft.UI.Xaml.Controls.ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };
            ContentDialogStyleHelper.ApplyDefaultStyle(confirmation);

            var result = await confirmation.ShowAsync();
            if (result != ContentDialogResult.Primary) return;

            await vm.Model.DeleteAsync(id);
            await RefreshRowsAsync();
        }
    }
}
