/*
 * Holds the state of one entity's pets section and the actions that change it. LoadPetsAsync sets
 * EntityId, clears the editor and fetches the pets and receivers. Selecting a pet loads its detail
 * and battery plan summaries into Pet and puts a separate copy into Original. SaveAsync,
 * CancelAsync and DeleteAsync work on Pet and then bring Original, IsDirty and ErrorMessage in
 * line with the result. PetRows joins the pets with the cached breeds to build display rows.
 * Failures of the client calls are logged and shown through ErrorMessage rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PetContainment;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;

namespace PetContainment.Presentation.EntityPets;

/// <summary>
/// The entity's Pets section: the pets of the current entity, the pet being edited (with its last saved copy),
/// the lookups its editor picks from, and the load/new/save/cancel/delete actions.
/// </summary>
public partial record EntityPetsModel
{
    private readonly IGaltaroClient _client;
    private readonly ICacheService _cacheService;
    private readonly ILogger<EntityPetsModel> _logger;

    /// <summary>
    /// Resolves the client, cache service and logger from ServiceLocator, for callers that create
    /// the model without injecting them.
    /// </summary>
    public EntityPetsModel()
        : this(
            ServiceLocator.GetRequiredService<IGaltaroClient>(),
            ServiceLocator.GetRequiredService<ICacheService>(),
            ServiceLocator.GetRequiredService<ILogger<EntityPetsModel>>())
    {
    }

    public EntityPetsModel(IGaltaroClient client, ICacheService cacheService, ILogger<EntityPetsModel> logger)
    {
        _client = client;
        _cacheService = cacheService;
        _logger = logger;
    }

    /// <summary>
    /// 0 means no entity. LoadPetsAsync treats any id of 0 or less as none, and NewPetAsync stamps
    /// this value onto each new pet.
    /// </summary>
    public IState<int> EntityId => State.Value(this, () => 0);

    public IState<IReadOnlyList<PetListItemDto>> Pets => State<IReadOnlyList<PetListItemDto>>.Value(this, () => Array.Empty<PetListItemDto>());

    /// <summary>The pet in the editor (null when none); the view binds its fields two-way.</summary>
    public IState<PetDetailDto> Pet => State<PetDetailDto>.Empty(this);

    /// <summary>The last loaded or saved copy of <see cref="Pet"/>; Cancel goes back to it.</summary>
    public IState<PetDetailDto> Original => State<PetDetailDto>.Empty(this);

    /// <summary>
    /// Only MarkDirty sets this to true. Each load, new, clear, cancel and successful save sets it
    /// back to false.
    /// </summary>
    public IState<bool> IsDirty => State.Value(this, () => false);

    public IState<bool> IsSaving => State.Value(this, () => false);

    /// <summary>
    /// An empty string means no error. The actions clear it before they call the client.
    /// </summary>
    public IState<string> ErrorMessage => State.Value(this, () => string.Empty);

    /// <summary>
    /// Breeds and Genders come from the shared cache service rather than from this model's own
    /// state.
    /// </summary>
    public IFeed<IReadOnlyList<BreedDto>> Breeds => _cacheService.Breeds;

    public IFeed<IReadOnlyList<GenderDto>> Genders => _cacheService.Genders;

    public IState<IReadOnlyList<ReceiverOptionDto>> Receivers => State<IReadOnlyList<ReceiverOptionDto>>.Value(this, () => Array.Empty<ReceiverOptionDto>());

    public IState<IReadOnlyList<PetBatteryPlanSummaryDto>> BatteryPlanSummaries => State<IReadOnlyList<PetBatteryPlanSummaryDto>>.Value(this, () => Array.Empty<PetBatteryPlanSummaryDto>());

    /// <summary>The list rows: each pet with its breed name resolved from the cached breeds.</summary>
    public IFeed<IReadOnlyList<PetRow>> PetRows => Feed
        .Combine(Pets, Breeds)
        .Select(values =>
        {
            var (pets, breeds) = values;
            // Breeds are mapped by id to name. A null breed list becomes empty, so every row then
            // gets an empty breed text.
            var breedNames = (breeds ?? Array.Empty<BreedDto>()).ToDictionary(b => b.Id, b => b.Name);
            // The rows are rebuilt whenever Pets or Breeds yields a new value. A null pets list
            // gives no rows.
            return (IReadOnlyList<PetRow>)(pets ?? Array.Empty<PetListItemDto>())
                .Select(p => new PetRow(p, BreedDisplay(p, breedNames)))
                .ToList();
        });

    private static string BreedDisplay(PetListItemDto pet, IReadOnlyDictionary<int, string> breedNames)
    {
        // If breed 3 is "Beagle" and MixedBreedId is 0, the result is just "Beagle". A mixed id of
        // 0 or less, or one that is not in the map, is ignored.
        var primary = breedNames.TryGetValue(pet.PrimaryBreedId, out var p) ? p : string.Empty;
        // A mixed breed is shown after the primary one, e.g. "Beagle / Poodle".
        return pet.MixedBreedId > 0 && breedNames.TryGetValue(pet.MixedBreedId, out var m)
            ? $"{primary} / {m}"
            : primary;
    }

    /// <summary>
    /// The editor is cleared before anything is fetched, so a pet from the previous entity never
    /// stays open. An id of 0 or less empties both lists without calling the client.
    /// </summary>
    public async ValueTask LoadPetsAsync(int entityId, CancellationToken ct = default)
    {
        await EntityId.SetAsync(entityId, ct);
        await ClearAsync(ct);
        if (entityId <= 0)
        {
            await Pets.SetAsync(Array.Empty<PetListItemDto>(), ct);
            await Receivers.SetAsync(Array.Empty<ReceiverOptionDto>(), ct);
            return;
        }

        try
        {
            await ErrorMessage.SetAsync(string.Empty, ct);
            var pets = await _client.GaltaroTenant.PetContainment.GetPetsAsync(entityId);
            // Pets are set before the receivers are fetched. If the receivers call fails, the pets
            // stay shown while ErrorMessage reports the failure.
            await Pets.SetAsync(pets, ct);
            var receivers = await _client.GaltaroTenant.PetContainment.GetReceiversAsync(entityId);
            await Receivers.SetAsync(receivers, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading pets for entity {EntityId}", entityId);
            await ErrorMessage.SetAsync($"Error loading pets: {ex.Message}", ct);
        }
    }

    /// <summary>
    /// Reloads the current entity, which also clears the editor.
    /// </summary>
    public async ValueTask RefreshAsync(CancellationToken ct = default)
        => await LoadPetsAsync(await EntityId, ct);

    public async ValueTask SelectPetAsync(int petId, CancellationToken ct = default)
        => await LoadByIdAsync(petId, ct);

    /// <summary>Loads a pet into the editor (with its battery plans) and returns it; null when it cannot be loaded.</summary>
    public async Task<PetDetailDto?> LoadByIdAsync(int petId, CancellationToken ct = default)
    {
        try
        {
            await ErrorMessage.SetAsync(string.Empty, ct);
            var pet = await _client.GaltaroTenant.PetContainment.GetPetAsync(petId);
            // If the pet is missing, the plans call is skipped, and Original and Pet both become
            // null, the same as having no selection.
            var plans = pet is null
                ? Array.Empty<PetBatteryPlanSummaryDto>()
                : await _client.GaltaroTenant.PetContainment.GetPetBatteryPlanSummaryAsync(petId);
            await BatteryPlanSummaries.SetAsync(plans, ct);
            // Original gets its own copy, so edits bound two-way into Pet leave it unchanged until
            // a save or load replaces it.
            await Original.UpdateAsync(_ => Copy(pet), ct);
            await Pet.UpdateAsync(_ => pet, ct);
            await IsDirty.SetAsync(false, ct);
            return pet;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading pet {PetId}", petId);
            await ErrorMessage.SetAsync($"Error loading pet: {ex.Message}", ct);
            return null;
        }
    }

    /// <summary>Starts a new, unsaved pet of the current entity.</summary>
    public async ValueTask NewPetAsync(CancellationToken ct = default)
    {
        var entityId = await EntityId;
        await BatteryPlanSummaries.SetAsync(Array.Empty<PetBatteryPlanSummaryDto>(), ct);
        // Original is null for a new pet, so CancelAsync then empties the editor instead of
        // restoring anything.
        await Original.UpdateAsync(_ => null, ct);
        await Pet.UpdateAsync(_ => new PetDetailDto { EntityId = entityId }, ct);
        await IsDirty.SetAsync(false, ct);
        await ErrorMessage.SetAsync(string.Empty, ct);
    }

    public async ValueTask ClearAsync(CancellationToken ct = default)
    {
        await Pet.UpdateAsync(_ => null, ct);
        await Original.UpdateAsync(_ => null, ct);
        await BatteryPlanSummaries.SetAsync(Array.Empty<PetBatteryPlanSummaryDto>(), ct);
        await IsDirty.SetAsync(false, ct);
    }

    public async ValueTask MarkDirty(CancellationToken ct = default)
        => await IsDirty.SetAsync(true, ct);

    public async ValueTask SaveAsync(CancellationToken ct = default)
    {
        // A missing pet does nothing. A blank name only sets the message. Both return before
        // IsSaving is touched.
        var pet = await Pet;
        if (pet is null)
        {
            return;
        }

        if (string.IsNullOrWhiteSpace(pet.Name))
        {
            await ErrorMessage.SetAsync("Enter the pet's name.", ct);
            return;
        }

        try
        {
            await IsSaving.SetAsync(true, ct);
            await ErrorMessage.SetAsync(string.Empty, ct);
            // A pet without an entity gets the current one. That same EntityId picks the list that
            // is reloaded after the save.
            if (pet.EntityId <= 0)
            {
                pet.EntityId = await EntityId;
            }

            // isNew must be read before the call, because a successful save writes the returned id
            // into pet.Id.
            var isNew = pet.Id <= 0;
            var id = await _client.GaltaroTenant.PetContainment.SavePetAsync(pet);
            // A returned id of 0 or less leaves pet.Id as it was; for example, saving pet 12 with
            // a return of 0 keeps 12.
            if (id > 0)
            {
                pet.Id = id;
            }

            // Original takes a copy of the saved state. An existing pet keeps the same object in
            // Pet.
            await Original.UpdateAsync(_ => Copy(pet), ct);
            // A new pet goes back into the editor with its id, so the view loads its custom fields.
            if (isNew) await Pet.UpdateAsync(_ => Copy(pet), ct);
            await IsDirty.SetAsync(false, ct);
            var pets = await _client.GaltaroTenant.PetContainment.GetPetsAsync(pet.EntityId);
            await Pets.SetAsync(pets, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error saving pet {PetId}", pet.Id);
            await ErrorMessage.SetAsync($"Error saving pet: {ex.Message}", ct);
        }
        finally
        {
            // Runs after success, failure or cancellation alike, so the busy state never stays on.
            await IsSaving.SetAsync(false, ct);
        }
    }

    /// <summary>Drops the edits: back to the last saved copy, or no pet for a new one.</summary>
    public async ValueTask CancelAsync(CancellationToken ct = default)
    {
        // Copy(null) is null, so cancelling a new pet empties the editor. Otherwise Pet gets a
        // fresh copy, so later edits again leave Original untouched.
        var original = await Original;
        await Pet.UpdateAsync(_ => Copy(original), ct);
        await IsDirty.SetAsync(false, ct);
        await ErrorMessage.SetAsync(string.Empty, ct);
    }

    /// <summary>Deletes the pet in the editor; false when there is no saved pet or the delete fails.</summary>
    public async ValueTask<bool> DeleteAsync(CancellationToken ct = default)
    {
        var pet = await Pet;
        // Only a saved pet, one whose Id is above 0, can be deleted.
        if (pet is null || pet.Id <= 0)
        {
            return false;
        }

        try
        {
            await IsSaving.SetAsync(true, ct);
            await _client.GaltaroTenant.PetContainment.DeletePetAsync(pet.Id);
            await ClearAsync(ct);
            // pet.EntityId is read from the local taken before ClearAsync emptied the editor.
            var pets = await _client.GaltaroTenant.PetContainment.GetPetsAsync(pet.EntityId);
            await Pets.SetAsync(pets, ct);
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error deleting pet {PetId}", pet.Id);
            await ErrorMessage.SetAsync($"Error deleting pet: {ex.Message}", ct);
            return false;
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Copies field by field into a new object. Only the fields listed here survive a cancel or a
    /// save.
    /// </summary>
    private static PetDetailDto? Copy(PetDetailDto? pet) => pet is null ? null : new PetDetailDto
    {
        Id = pet.Id,
        EntityId = pet.EntityId,
        Name = pet.Name,
        PrimaryBreedId = pet.PrimaryBreedId,
        MixedBreedId = pet.MixedBreedId,
        GenderId = pet.GenderId,
        SpayNeuter = pet.SpayNeuter,
        InactiveDate = pet.InactiveDate,
        Notes = pet.Notes,
        ReceiverOrderItemId = pet.ReceiverOrderItemId,
        ReceiverSerialNumber = pet.ReceiverSerialNumber,
        ReceiverSku = pet.ReceiverSku,
        CreateTime = pet.CreateTime,
        CreatedBy = pet.CreatedBy,
        ModifyTime = pet.ModifyTime,
        ModifiedBy = pet.ModifiedBy,
    };

    /// <summary>One row of the pets list.</summary>
    public sealed partial record PetRow(PetListItemDto Pet, string BreedDisplay)
    {
        public int Id => Pet.Id;

        /// <summary>
        /// A row counts as new when its pet has no saved id, meaning 0 or less.
        /// </summary>
        public bool IsNew => Pet.Id <= 0;

        /// <summary>
        /// A blank serial gives empty text, so the view shows nothing rather than a bare "Receiver
        /// ".
        /// </summary>
        public string SerialDisplay => string.IsNullOrWhiteSpace(Pet.ReceiverSerialNumber)
            ? string.Empty
            : $"Receiver {Pet.ReceiverSerialNumber}";

        public string StatusText => Pet.IsInactive ? "Inactive" : "Active";
    }
}
