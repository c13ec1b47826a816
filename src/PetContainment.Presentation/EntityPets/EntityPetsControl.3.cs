/*
 * Connects the pet list, delete and save buttons, active toggle, inactive-date picker and name box
 * to the shared Model, and every handler returns early while Model is null. The toggle and date
 * picker keep each other in step by setting _syncingActive, so each one's change does not re-enter
 * the other handler. Edits go straight onto the pet from Model.Pet and then call MarkDirty.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions.Navigation.Regions;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.UI;
using Windows.Foundation;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.PetContainment;
using static PetContainment.Presentation.EntityPets.EntityPetsModel;

namespace PetContainment.Presentation.EntityPets;

public sealed partial class EntityPetsControl : UserControl
{
    // ── Events ────────────────────────────────────────────────────
    private async void OnPetSelected(object sender, SelectionChangedEventArgs e)
    {
        if (Model == null) return;

        // Only a PetRow selection loads a pet, so clearing the selection does nothing here.
        if (sender is ListView lv && lv.SelectedItem is EntityPetsModel.PetRow row)
        {
            await Model.SelectPetAsync(row.Pet.Id);
        }
    }

    private async void OnDeletePet(object sender, RoutedEventArgs e)
    {
        if (Model == null) return;

        var pet = await Model.Pet;
        if (pet == null) return;

        var dialog = new Microsoft.UI.Xaml.Controls.ContentDialog
        {
            Title = "Confirm Deletion",
            Content = $"Delete pet \"{pet.Name}\"?",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = this.XamlRoot
        };

        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        var result = await dialog.ShowAsync();

        // Any result other than the Delete button, including dismissing the dialog, leaves the pet
        // untouched.
        if (result != ContentDialogResult.Primary) return;

        await Model.DeleteAsync();

        // Clear selection and show list
        PetsList.SelectedItem = null;
        MasterDetail.ShowDetail(false);
    }

    private async void OnSave(object sender, RoutedEventArgs e)
    {
        if (Model == null) return;

        var rowsAffected = await Model.SaveAsync();

        // Custom fields reload only when SaveAsync reports at least one affected row.
        if (rowsAffected > 0)
        {
            // Refresh custom fields after save
            var pet = await Model.Pet;
            await LoadPetCustomFieldsAsync(pet);
            // A null pet or a missing receiver item falls back to id 0.
            await LoadReceiverCustomFieldsAsync(pet?.ReceiverOrderItemId ?? 0);
        }
    }

    // ── Active / Vacancy toggle ───────────────────────────────────
    private async void OnActiveToggled(object sender, RoutedEventArgs e)
    {
        if (_suppressDirty || _syncingActive || Model == null) return;

        var pet = await Model.Pet;
        if (pet == null) return;

        // When toggled off → mark as vacant (set InactiveDate to today)
        // When toggled on  → mark as active (clear InactiveDate)
        _syncingActive = true;
        // The flag is already set, so writing InactivePicker.Date here makes OnInactiveDateChanged
        // return at once instead of rewriting the pet and toggle.
        if (ActiveToggle.IsOn)
        {
            pet.InactiveDate = null;
            InactivePicker.Date = null;
        }
        else
        {
            pet.InactiveDate = DateTime.Today;
            InactivePicker.Date = new DateTimeOffset(DateTime.Today);
        }
        _syncingActive = false;

        await Model.MarkDirty();
    }

    private async void OnInactiveDateChanged(
        CalendarDatePicker sender,
        CalendarDatePickerDateChangedEventArgs e)
    {
        if (_suppressDirty || _syncingActive || Model == null) return;

        var pet = await Model.Pet;
        if (pet == null) return;

        // Clearing the picker gives null, which marks the pet active again.
        pet.InactiveDate = sender.Date?.DateTime;

        // Sync the active toggle to match
        _syncingActive = true;
        // The toggle is on exactly when there is no inactive date.
        ActiveToggle.IsOn = pet.InactiveDate == null;
        _syncingActive = false;

        await Model.MarkDirty();
    }

    // ── Name field (trigger dirty manually) ───────────────────────
    private async void OnNameChanged(object sender, TextChangedEventArgs e)
    {
        if (_suppressDirty || Model == null) return;
        await Model.MarkDirty();

        var pet = await Model.Pet;
        // Receiver custom fields reload on every text change, not only on save.
        await LoadReceiverCustomFieldsAsync(pet?.ReceiverOrderItemId ?? 0);
    }
}
