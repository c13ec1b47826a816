using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.Entity.Recurring;

/// <summary>
/// Model for managing recurring transactions associated with a specific entity. Provides paginated loading, selection,
/// and refresh functionality for recurring transactions belonging to the current entity context. Most users should use
/// <see cref="EntityRecurringViewModel"/> for data-bound UI scenarios, which exposes a simpler API backed by an
/// internal model instance.
/// </summary>
/// <remarks>The model exposes reactive state and feeds for paged recurring transaction data, selection, and
/// busy status, supporting scenarios such as asynchronous data loading and UI updates in MVVM architectures. All
/// operations are designed for use with reactive programming patterns and may be used concurrently with UI binding
/// frameworks. Disposal should be performed asynchronously to ensure proper cleanup of resources.</remarks>
public partial record EntityRecurringModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    public EntityRecurringModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;

        // When the entity changes, go back to page one and clear the selection. Otherwise the old
        // page number could lie past the new entity's last page, and an item from the previous
        // entity would stay selected.
        _entityContext.CurrentEntity.ForEach(async (entity, ct) =>
        {
            await CurrentPage.SetAsync(1u, ct);
            await SelectedRecurring.UpdateAsync(_ => null, ct);
        });
    }

    /// <summary>
    /// Gets a value indicating whether a data operation is currently in progress.
    /// </summary>
    public IState<bool> IsBusy => State<bool>.Value(this, () => false);

    /// <summary>
    /// Gets the number of the page currently being displayed in the UI.
    /// </summary>
    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1);
    /// <summary>
    /// Gets the current page size for paged data operations.
    /// </summary>
    public IState<uint> PageSize => State<uint>.Value(this, () => 25);

    /// <summary>
    /// Its value is never read. Only changes to it matter, because each change makes
    /// PagedRecurrings load again.
    /// </summary>
    private IState<int> RefreshTick => State.Value(this, () => 0);

    /// <summary>
    /// This state is writable only inside this record. Outside code sees it as the read-only
    /// TotalCount feed, and only the paged load sets it.
    /// </summary>
    private IState<uint> TotalCountState => State<uint>.Value(this, () => 0);
    
    /// <summary>
    /// Gets a feed that emits the total number of items available for the current entity context.
    /// </summary>
    public IFeed<uint> TotalCount => TotalCountState;
    
    /// <summary>
    /// Gets or sets the currently selected recurring transaction for the entity.
    /// </summary>
    public IState<RecurringDto?> SelectedRecurring => State<RecurringDto?>.Value(this, () => null);
    
    /// <summary>
    /// Gets a feed that emits the current page of recurring transactions produced by the model, automatically updating
    /// when the entity, page, page size, or refresh state changes.
    /// </summary>
    /// <remarks>This feed provides paged data for recurring items, enabling scenarios such as infinite scroll,
    /// paging, or manual refresh in UI-bound models. Changes to the current entity, page index, page size, or refresh
    /// tick will trigger asynchronous updates to the data. Suitable for reactive UI frameworks that support binding to
    /// feed sources.</remarks>
    public IFeed<ImmutableList<RecurringDto>> PagedRecurrings => Feed
        .Combine(_entityContext.CurrentEntity, CurrentPage, PageSize, RefreshTick)
        .SelectAsync(async (ctx, ct) =>
        {
            // The refresh tick is discarded here. It is part of the combine only so that a new
            // tick starts a new load.
            var (entity, page, pageSize, _) = ctx;
            var entityId = entity?.Id ?? 0;
            
            // With no entity, or a page size of zero, no request is sent. The count becomes 0 and
            // the list is empty.
            if (entityId == 0 || pageSize == 0)
            {
                await TotalCountState.SetAsync(0u, ct);
                return ImmutableList<RecurringDto>.Empty;
            }
            
            // Pages are one-based, so page 0 is read as page 1.
            if (page == 0) page = 1;
            await IsBusy.SetAsync(true, ct);
            try
            {
                 var result = await _client.GaltaroTenant.Recurring.GetRecurringsForEntityAsync(entityId, (int)page, (int)pageSize);
                 // The total is taken from the same response as the items, so the count always
                 // matches the page just shown.
                 await TotalCountState.SetAsync((uint)result.TotalCount, ct);
                 return result.Items;
            }
            finally
            {
                // This runs even when the request throws, so the busy flag never stays set.
                await IsBusy.SetAsync(false, CancellationToken.None);
            }
        });
    
    /// <summary>
    /// Asynchronously sets the specified transaction as the currently selected transaction.
    /// </summary>
    /// <param name="recurring">The transaction to select.</param>
    /// <param name="ct">A cancellation token that can be used to cancel the operation.</param>
    public async ValueTask SelectRecurringAsync(RecurringDto recurring, CancellationToken ct = default)
    {
        await SelectedRecurring.UpdateAsync(_ => recurring, ct);
    }

    /// <summary>
    /// Asynchronously loads the recurring transaction with the specified identifier for use in a detail view.
    /// </summary>
    /// <param name="recurringId">The unique identifier of the recurring transaction to load.</param>
    /// <returns>A task that represents the asynchronous operation. The task result contains the loaded recurring transaction
    /// details, or <see langword="null"/> if no recurring transaction with the specified identifier is found.</returns>
    public async ValueTask<RecurringDto?> LoadRecurringForDetailAsync(int recurringId)
    {
        return await _client.GaltaroTenant.Recurring.GetRecurringAsync(recurringId);
    }

    /// <summary>
    /// Asynchronously triggers a refresh of the current state by incrementing the refresh tick.
    /// </summary>
    /// <param name="ct">A cancellation token that can be used to cancel the refresh operation.</param>
    public async ValueTask RefreshAsync(CancellationToken ct = default)
    {
        // Each call makes a new value, for example 0 to 1, so every refresh reloads the list.
        await RefreshTick.UpdateAsync(t => t + 1, ct);
    }
}
