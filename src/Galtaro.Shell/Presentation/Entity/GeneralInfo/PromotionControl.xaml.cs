/*
 * Shows the current entity's promotions and lets the user add, edit or delete them through modal
 * dialogs. On its first load the control resolves its view model from the region's service
 * provider, or the global locator when there is none, and makes it the DataContext. Each click
 * handler reads that DataContext and does nothing until it holds a PromotionViewModel. Add and
 * edit seed an editor view model, show the editor dialog and, on Save, turn the editor state into
 * a DTO and upsert it. Delete asks for confirmation and removes the promotion by the id held in
 * the button's Tag.
 */
#nullable enable

using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class PromotionControl : UserControl
{
    public PromotionControl()
    {
        InitializeComponent();
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing first means the view model is resolved only once, even if the control is
        // loaded again later.
        this.Loaded -= OnLoaded;
        DataContext = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetRequiredService<PromotionViewModel>();
    }

    async void Add_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is PromotionViewModel vm)
        {
            var dialog = new PromotionEditorDialog()
            {
                Title = "Add Promotion",
                XamlRoot = this.XamlRoot,
                PrimaryButtonText = "Save",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary
            };

            var serviceProvider = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            var editorVm = serviceProvider.GetRequiredService<PromotionEditorViewModel>();
            var currentEntity = await vm.Model.CurrentEntity;
            // With no current entity the new promotion gets EntityId 0.
            await editorVm.Model.EntityId.SetAsync(currentEntity?.Id ?? 0);
            await editorVm.Model.PromotionDate.SetAsync(DateTime.Today.Date);
            dialog.DataContext = editorVm;

            var result = await dialog.ShowAsync();
            // Cancel or dismissing the dialog saves nothing, and the seeded editor state is simply
            // dropped.
            if (result == ContentDialogResult.Primary)
            {
                var promotionModel = vm.Model;
                CustomerPromotionDto payload = await editorVm.Model.ToDto();

                await promotionModel.UpsertPromotionAsync(payload);
            }
        }
    }

    async void Row_Click(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement fe
            && fe.DataContext is CustomerPromotionDto dto
            && DataContext is PromotionViewModel vm)
        {
            var dialog = new PromotionEditorDialog()
            {
                Title = "Edit Promotion",
                XamlRoot = this.XamlRoot,
                PrimaryButtonText = "Save",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Primary
            };

            var serviceProvider = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
            var editorVm = serviceProvider.GetRequiredService<PromotionEditorViewModel>();

            // The editor gets every field of the clicked row, including its Id, before
            // InitializeAsync is called.
            await editorVm.Model.CustomerPromotionId.SetAsync(dto.Id);
            await editorVm.Model.EntityId.SetAsync(dto.EntityId);
            await editorVm.Model.PromotionId.SetAsync(dto.PromotionId);
            await editorVm.Model.PromotionCode.SetAsync(dto.PromotionCode);
            await editorVm.Model.PromotionDate.SetAsync(dto.PromotionDate);

            await editorVm.Model.InitializeAsync();

            dialog.DataContext = editorVm;

            var result = await dialog.ShowAsync();
            if (result == ContentDialogResult.Primary)
            {
                var promotionModel = vm.Model;
                var payload = await editorVm.Model.ToDto();
                await promotionModel.UpsertPromotionAsync(payload);
            }
        }
    }

    async void DeleteClicked(object sender, RoutedEventArgs e)
    {
        // The handler does nothing unless the button's Tag holds a boxed int.
        if (sender is FrameworkElement fe && fe.Tag is int id)
        {
            var dialog = new ContentDialog
            {
                Title = "Confirm Deletion",
                Content = "Are you sure you want to delete this Promotion?",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot
            };

            ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            var result = await dialog.ShowAsync();
            // The DataContext is checked only after confirmation, and if it is not a
            // PromotionViewModel nothing is deleted.
            if (result == ContentDialogResult.Primary && DataContext is PromotionViewModel vm)
            {
                await vm.Model.DeletePromotionAsync(id);
            }
        }
    }
}
