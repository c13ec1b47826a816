/*
 * Code-behind for a master-detail pet editor. On first load it resolves the API client and the
 * current entity service, creates the view model and loads that entity's pets. A pet chosen from
 * the list, or through SelectPetAsync, is fetched by id and copied into the active toggle, the
 * inactive date picker and the mixed-breed controls, and its own and its receiver's custom fields
 * are loaded from the API. A shared _suppressDirty flag stops these programmatic control changes
 * from marking the form dirty; a low-priority dispatcher item clears it after the load. Save,
 * cancel and delete requests go to the model.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Shell.Presentation.Shared;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PetContainment;

namespace PetContainment.Presentation.EntityPets;

public sealed partial class EntityPetsControl : UserControl, Galtaro.Shell.Controls.IPetSelectable
{
    /// <summary>
    /// Detail width at or above which the receiver custom fields sit beside the pet's fields rather
    /// than below them: a width of 700 is side by side, while 699 stacks them and collapses the
    /// second column.
    /// </summary>
    private const double SideBySideThreshold = 700;

    private IGaltaroClient? _client;
    private ICurrentEntityService? _entityService;
    private EntityPetsViewModel? _vm;
    /// <summary>
    /// True while a pet is being copied into the form; every change handler checks it and skips
    /// MarkDirty.
    /// </summary>
    private bool _suppressDirty;
    /// <summary>
    /// Set around code that changes the toggle or the picker from the other control, so
    /// ActiveToggle_Toggled does not write the picker back over the value just set.
    /// </summary>
    private bool _syncingActive;
    /// <summary>
    /// Pet requested before the view model existed; if several such calls arrive, only the last is
    /// kept, and OnLoaded selects it after the first load.
    /// </summary>
    private int? _pendingPetId;
    /// <summary>
    /// Awaited by SelectPetAsync, so a pet is loaded only after this task completes.
    /// </summary>
    private Task? _reload;

    /// <summary>
    /// Captured from the thread that constructs the control, so later continuations can post work
    /// to its queue.
    /// </summary>
    private readonly DispatcherQueue _dispatcher = DispatcherQueue.GetForCurrentThread();

    private EntityPetsModel? Model => _vm?.Model;

    public EntityPetsControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded runs again each time the control is shown; the view model is made once.
        if (_vm is not null) return;
        _client = ServiceLocator.GetRequiredService<IGaltaroClient>();

        _entityService = ServiceLocator.GetRequiredService<ICurrentEntityService>();
        // The current entity id is resolved before the pets are loaded.
        var entity = await _entityService.CurrentEntity;

        _vm = new EntityPetsViewModel();
        DataContext = _vm;
        PetsList.ItemTemplate = Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildPetsListItem());
        // The pet in the editor and the error text drive the form and the banner.
        _vm.Model.Pet.ForEach(OnSelectedPetChanged);
        _vm.Model.ErrorMessage.ForEach(OnErrorChanged);
        _entityService.CurrentEntityChanged += OnCurrentEntityChanged;

        MasterDetail.ShowDetail(false);
        // With no current entity the pets are loaded for id 0.
        await _vm.Model.LoadPetsAsync(entity?.Id ?? 0);
        if (_pendingPetId is int pendingPet) await SelectPetAsync(pendingPet);
    }

    /// <summary>
    /// Loads the pet as a list click does (PetsList_SelectionChanged); one asked for before the view
    /// model exists waits for the first load.
    /// </summary>
    public async Task SelectPetAsync(int petId)
    {
        // Clears any pending id once the model exists; otherwise stores it for OnLoaded.
        _pendingPetId = Model is null ? petId : null;
        if (Model is null) return;
        // A reload for a new current entity clears the editor, so it is let finish first; the load
        // is queued behind the low-priority end of that clear's suppress flag (LoadPetIntoFormAsync).
        if (_reload is not null) await _reload;
        _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, async () =>
        {
            // Set before LoadByIdAsync runs, because that call changes bound fields before
            // LoadPetIntoFormAsync sets the flag itself.
            _suppressDirty = true;
            await LoadPetIntoFormAsync(await Model!.LoadByIdAsync(petId));
        });
    }

    private async Task LoadPetIntoFormAsync(PetDetailDto? dto)
    {
        _suppressDirty = true;
        try
        {
            _syncingActive = true;
            // For a pet with no InactiveDate, the picker is empty and the toggle is on; with a
            // date, the picker shows it and the toggle is off.
            InactivePicker.Date = dto?.InactiveDate is { } d ? new DateTimeOffset(d) : null;
            ActiveToggle.IsOn = dto?.InactiveDate is null;
            _syncingActive = false;

            // A null dto or a MixedBreedId of 0 or less counts as not mixed and collapses the
            // breed combo.
            var isMixed = dto is not null && dto.MixedBreedId > 0;
            IsMixedToggle.IsChecked = isMixed;
            MixedBreedCombo.Visibility = isMixed ? Visibility.Visible : Visibility.Collapsed;

            await LoadPetCustomFieldsAsync(dto);
            // A null dto passes receiver id 0, which empties the receiver panel.
            await LoadReceiverCustomFieldsAsync(dto?.ReceiverOrderItemId ?? 0);

            // The detail pane is hidden whenever no dto was loaded, which includes new rows and an
            // empty selection.
            MasterDetail.ShowDetail(dto is not null);
        }
        finally
        {
            // Runs in finally, so the flag still clears if a custom field fetch throws. The low
            // priority lets change events already queued at higher priority see it as still set.
            _dispatcher.TryEnqueue(DispatcherQueuePriority.Low, () => _suppressDirty = false);
        }
    }

    private async void PetsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var item = (sender as ListView)?.SelectedItem as EntityPetsModel.PetRow;
        // LoadByIdAsync puts the pet in the editor, and its bound fields change before
        // LoadPetIntoFormAsync runs; they are part of the load, so they mark nothing dirty.
        _suppressDirty = true;
        // New rows and an empty selection skip the fetch and clear the form.
        var dto = item is null || item.IsNew ? null : await Model?.LoadByIdAsync(item.Id)!;
        await LoadPetIntoFormAsync(dto);
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        if (Model is null) return;
        // If a pet was selected, clearing the selection raises SelectionChanged with no item.
        PetsList.SelectedItem = null;
        await Model.NewPetAsync();
    }

    private async void ActiveToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (_suppressDirty || _syncingActive || Model is null) return;
        // Active toggle on  -> clear InactiveDate; toggle off -> set to today.
        InactivePicker.Date = ActiveToggle.IsOn ? null : new DateTimeOffset(DateTime.Today);
        await Model.MarkDirty();
    }

    private async void OnInactiveChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // Unlike ActiveToggle_Toggled, this does not check _syncingActive, so a date set from the
        // toggle also reaches the pet here.
        if (_suppressDirty || Model is null) return;
        // The picked date is the pet's inactive date (none = active).
        if (_vm?.Pet is { } pet) pet.InactiveDate = sender.Date?.DateTime;
        // Keeps ActiveToggle_Toggled from resetting the picker that this change came from.
        _syncingActive = true;
        ActiveToggle.IsOn = sender.Date is null;
        _syncingActive = false;
        await Model.MarkDirty();
    }

    private async void IsMixed_Changed(object sender, RoutedEventArgs e)
    {
        // IsChecked is a nullable bool; an indeterminate state counts as not mixed.
        var mixed = IsMixedToggle.IsChecked == true;
        // The visibility follows the checkbox even during a load; only a user change clears the
        // breed and marks the form dirty.
        MixedBreedCombo.Visibility = mixed ? Visibility.Visible : Visibility.Collapsed;
        if (!_suppressDirty && Model is not null)
        {
            // 0 is the value the form load reads as "not mixed", because of its MixedBreedId > 0
            // test.
            if (!mixed) MixedBreedCombo.SelectedValue = 0;
            await Model.MarkDirty();
        }
    }

    private async void OnReceiverChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty || Model is null) return;
        // A new receiver has its own custom fields; no receiver gives id 0 and an empty panel.
        await LoadReceiverCustomFieldsAsync(_vm?.Pet?.ReceiverOrderItemId ?? 0);
        await Model.MarkDirty();
    }

    private void OnFieldChanged(object sender, TextChangedEventArgs e) => MarkDirtyIfEditing();
    private void OnComboChanged(object sender, SelectionChangedEventArgs e) => MarkDirtyIfEditing();
    private void OnToggleChanged(object sender, RoutedEventArgs e) => MarkDirtyIfEditing();

    private void MarkDirtyIfEditing()
    {
        if (_suppressDirty || Model is null) return;
        // Not awaited, so text, combo and toggle handlers return at once.
        _ = Model.MarkDirty();
    }

    private void Detail_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        if (e.NewSize.Width >= SideBySideThreshold)
        {
            Grid.SetRow(ReceiverCfPanel, 0);
            Grid.SetColumn(ReceiverCfPanel, 1);
            CfCol2.Width = new GridLength(1, GridUnitType.Star);
        }
        else
        {
            Grid.SetRow(ReceiverCfPanel, 1);
            Grid.SetColumn(ReceiverCfPanel, 0);
            CfCol2.Width = new GridLength(0);
        }
    }

    private async void OnSaveRequested(object? sender, System.EventArgs e)
    {
        if (Model is null) return;
        await Model.SaveAsync();
    }

    private async void OnCancelRequested(object? sender, System.EventArgs e)
    {
        if (Model is not null) await Model.CancelAsync();
    }

    private async void OnDeleteRequested(object? sender, System.EventArgs e)
    {
        // The delete callback returns false when there is no model. The second callback clears the
        // selection and empties both custom field panels.
        await MasterDetail.ConfirmDetailDeleteAsync(
            async ct => Model is not null && await Model.DeleteAsync(ct),
            () =>
            {
                PetsList.SelectedItem = null;
                PetCustomFields.Initialize([], _ => Task.CompletedTask, null);
                ReceiverCustomFields.Initialize([], _ => Task.CompletedTask, null);
            },
            title: "Delete pet?",
            content: "This pet and its information will be permanently removed.");
    }

    private async Task LoadPetCustomFieldsAsync(PetDetailDto? dto)
    {
        // Pets with an Id of 0 or less have no stored custom fields yet, so the panel gets no
        // values, a save that does nothing and no delete.
        if (_client is null || dto is null || dto.Id <= 0)
        {
            PetCustomFields.Initialize([], _ => Task.CompletedTask, null);
            return;
        }

        var links = await _client.GaltaroTenant.PetContainment.GetPetCustomFieldsAsync(dto.Id);
        // Edits in this panel go straight to the pet custom field endpoints, separate from
        // SaveAsync.
        PetCustomFields.Initialize(links, SavePetCfAsync, DeletePetCfAsync);
    }

    private async Task LoadReceiverCustomFieldsAsync(int receiverOrderItemId)
    {
        if (_client is null || receiverOrderItemId <= 0)
        {
            ReceiverCustomFields.Initialize([], _ => Task.CompletedTask, null);
            return;
        }

        var links = await _client.GaltaroTenant.PetContainment.GetOrderItemCustomFieldsAsync(receiverOrderItemId);
        // Receiver fields are keyed by the receiver's order item id, not by the pet.
        ReceiverCustomFields.Initialize(links, SaveReceiverCfAsync, DeleteReceiverCfAsync);
    }

    private async Task SavePetCfAsync(CustomFieldValueDto dto)
    {
        // Without a client the save does nothing and reports no error.
        if (_client is not null)
            await _client.GaltaroTenant.PetContainment.SavePetCustomFieldAsync(dto);
    }

    private async Task DeletePetCfAsync(int id)
    {
        if (_client is not null)
            await _client.GaltaroTenant.PetContainment.DeletePetCustomFieldAsync(id);
    }

    private async Task SaveReceiverCfAsync(CustomFieldValueDto dto)
    {
        if (_client is not null)
            await _client.GaltaroTenant.PetContainment.SaveOrderItemCustomFieldAsync(dto);
    }

    private async Task DeleteReceiverCfAsync(int id)
    {
        if (_client is not null)
            await _client.GaltaroTenant.PetContainment.DeleteOrderItemCustomFieldAsync(id);
    }
}
