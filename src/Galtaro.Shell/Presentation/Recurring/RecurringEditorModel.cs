/*
 * Holds the state of one recurring schedule editor and the lookups it offers. A schedule enters
 * through SetRecurringAsync, which resets the dirty flag and the error. The Update methods then
 * change that same DTO in place, and each change made through Edit raises IsDirty. SaveAsync sends
 * the schedule to the server and, on success, swaps in the returned copy and clears both flags.
 * Frequency types and event roles are fetched from the tenant API, while order types, inventory
 * locations and event types come from the cache service. Order roles and payment accounts stay
 * empty until their Load methods fill them, and the static Clone methods copy configurations into
 * new objects.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.Recurring;

/// <summary>
/// Editor of one recurring schedule of a record (RecurringEditorControl): the schedule being
/// edited, whether it has unsaved edits, the save and its error, and the lookups the editor's
/// order, payment and event panels offer.
/// </summary>
public partial record RecurringEditorModel
{
    /// <summary>
    /// Client for the tenant's recurring and event calls: frequency types, event roles, order
    /// roles, payment accounts and the save.
    /// </summary>
    private readonly IGaltaroClient _client;
    /// <summary>
    /// Supplies the order type, inventory location and event type feeds, passed through unchanged.
    /// </summary>
    private readonly ICacheService _cache;

    /// <summary>
    /// Both dependencies are only stored; nothing is fetched until a feed is read or a method runs.
    /// </summary>
    public RecurringEditorModel(IGaltaroClient client, ICacheService cache)
    {
        _client = client;
        _cache = cache;
    }

    /// <summary>The schedule being edited; the panels edit it in place, then call MarkDirty.</summary>
    public IState<RecurringDto?> Recurring => State<RecurringDto?>.Value(this, () => null);

    /// <summary>
    /// Set by every Edit and by MarkDirty; cleared by SetRecurringAsync and by a successful save.
    /// </summary>
    public IState<bool> IsDirty => State<bool>.Value(this, () => false);

    /// <summary>
    /// Backing state of SaveError; an empty string means there is no error to show.
    /// </summary>
    public IState<string> ErrorMessage => State<string>.Value(this, () => string.Empty);

    /// <summary>The last save's error ("" after a save that succeeded).</summary>
    public IFeed<string> SaveError => ErrorMessage;

    /// <summary>
    /// Fetches the frequency types from the API; a null reply becomes an empty list, so bindings
    /// and UpdateFrequencyType never see null.
    /// </summary>
    public IState<IReadOnlyList<FrequencyTypeDto>> FrequencyTypes =>
        State<IReadOnlyList<FrequencyTypeDto>>.Async(this, async ct => await _client.GaltaroTenant.Recurring.GetFrequencyTypesAsync() ?? []);

    public IFeed<IReadOnlyList<OrderTypeDto>> OrderTypes => _cache.OrderTypes;

    public IFeed<IReadOnlyList<Galtaro.Data.Dto.Products.InventoryLocationDto>> InventoryLocations => _cache.InventoryLocations;

    public IFeed<IReadOnlyList<EventTypeDto>> EventTypes => _cache.EventTypes;

    /// <summary>
    /// Empty until LoadOrderRolesAsync fills it for a chosen order type.
    /// </summary>
    public IState<IReadOnlyList<OrderRoleDto>> OrderRoles => State<IReadOnlyList<OrderRoleDto>>.Value(this, () => []);

    /// <summary>
    /// Fetches the event roles the same way as the frequency types: a null reply becomes an empty
    /// list.
    /// </summary>
    public IState<IReadOnlyList<EventRoleDto>> EventRoles =>
        State<IReadOnlyList<EventRoleDto>>.Async(this, async ct => await _client.GaltaroTenant.Event.GetEventRolesAsync() ?? []);

    /// <summary>
    /// Empty until LoadPaymentAccountsAsync fills it for a chosen entity.
    /// </summary>
    public IState<IReadOnlyList<PaymentAccountOptionDto>> PaymentAccounts => State<IReadOnlyList<PaymentAccountOptionDto>>.Value(this, () => []);

    /// <summary>Shows another schedule (or none): its edits start clean.</summary>
    public async ValueTask SetRecurringAsync(RecurringDto? recurring, CancellationToken ct = default)
    {
        // Passing null clears the editor; the dirty flag and error are still reset after it.
        await Recurring.UpdateAsync(_ => recurring, ct);
        await IsDirty.SetAsync(false, ct);
        await ErrorMessage.SetAsync(string.Empty, ct);
    }

    /// <summary>The editor's current values, read once; null while no schedule is shown.</summary>
    public async ValueTask<RecurringEditorState?> GetModel(CancellationToken ct = default)
        => await Recurring.Value(ct) is { } recurring
            ? new RecurringEditorState(recurring, await IsDirty.Value(ct))
            : null;

    public async ValueTask MarkDirty(CancellationToken ct = default) => await IsDirty.SetAsync(true, ct);

    public async ValueTask LoadOrderRolesAsync(int orderTypeId, CancellationToken ct = default)
    {
        // An id of 0 or less skips the server call. That case and a null reply both leave an empty
        // list; for example, orderTypeId 0 sets OrderRoles to [].
        var roles = orderTypeId > 0
            ? await _client.GaltaroTenant.Recurring.GetOrderRolesForTypeAsync(orderTypeId)
            : null;
        await OrderRoles.SetAsync(roles ?? [], ct);
    }

    public async ValueTask LoadPaymentAccountsAsync(int entityId, CancellationToken ct = default)
    {
        // Same rule as for order roles: an entity id of 0 or less, or a null reply, leaves
        // PaymentAccounts empty.
        var accounts = entityId > 0
            ? await _client.GaltaroTenant.Recurring.GetPaymentAccountsForEntityAsync(entityId)
            : null;
        await PaymentAccounts.SetAsync(accounts ?? [], ct);
    }

    /// <summary>
    /// A null date leaves StartDate unchanged, but Edit still marks the editor dirty if a schedule
    /// is shown.
    /// </summary>
    public async ValueTask UpdateStartDate(DateOnly? date, CancellationToken ct = default)
        => await Edit(r => { if (date is { } d) r.StartDate = d; }, ct);

    /// <summary>
    /// Unlike the start date, a null end date is stored and clears the end date.
    /// </summary>
    public async ValueTask UpdateEndDate(DateOnly? date, CancellationToken ct = default)
        => await Edit(r => r.EndDate = date, ct);

    public async ValueTask UpdateFrequency(int frequency, CancellationToken ct = default)
        => await Edit(r => r.Frequency = frequency, ct);

    public async ValueTask UpdateFrequencyType(int? frequencyTypeId, CancellationToken ct = default)
    {
        // Reads the loaded frequency types only to find the name; a null value is treated as no
        // types.
        var types = await FrequencyTypes.Value(ct) ?? [];
        await Edit(r =>
        {
            // A null id is stored as 0, and the name becomes null when no loaded type has that id.
            // For example, id 3 with loaded types 1 and 2 stores FrequencyTypeId 3 and a null
            // name.
            r.FrequencyTypeId = frequencyTypeId ?? 0;
            r.FrequencyTypeName = types.FirstOrDefault(t => t.Id == frequencyTypeId)?.Name;
        }, ct);
    }

    public async ValueTask UpdateNote(string? note, CancellationToken ct = default)
        => await Edit(r => r.Note = note, ct);

    /// <summary>
    /// Saves the schedule. On success the saved copy replaces the edited one and the edits are
    /// clean; on failure the error is kept in ErrorMessage and the edits stay.
    /// </summary>
    public async ValueTask SaveAsync(CancellationToken ct = default)
    {
        // With no schedule shown, nothing is sent and both flags keep their values.
        var recurring = await Recurring.Value(ct);
        if (recurring is null)
        {
            return;
        }

        try
        {
            var saved = await _client.GaltaroTenant.Recurring.SaveRecurringAsync(recurring);
            // The server's returned object replaces the edited one, so later edits apply to the
            // saved copy.
            await Recurring.UpdateAsync(_ => saved, ct);
            await ErrorMessage.SetAsync(string.Empty, ct);
            await IsDirty.SetAsync(false, ct);
        }
        catch (Exception ex)
        {
            // Only the message is kept; Recurring and IsDirty stay as they were, so the unsaved
            // edits remain and can be saved again.
            await ErrorMessage.SetAsync(ex.Message, ct);
        }
    }

    /// <summary>
    /// Applies the change to the DTO that Recurring holds, in place. The state gets no new value,
    /// so IsDirty is what signals the edit. With no schedule shown, neither the DTO nor the flag
    /// changes.
    /// </summary>
    private async ValueTask Edit(Action<RecurringDto> change, CancellationToken ct)
    {
        if (await Recurring.Value(ct) is { } recurring)
        {
            change(recurring);
            await IsDirty.SetAsync(true, ct);
        }
    }

    /// <summary>
    /// Copies the order configuration into new Items and Entities lists of new objects, so changes
    /// to the copy's lists leave the original's untouched. Each Entity is assigned as is, and a
    /// null config gives null.
    /// </summary>
    public static RecurringOrderConfigDto? CloneOrderConfig(RecurringOrderConfigDto? config) => config is null ? null : new()
    {
        OrderTypeId = config.OrderTypeId,
        InventoryLocationId = config.InventoryLocationId,
        OrderTypeName = config.OrderTypeName,
        InventoryLocationName = config.InventoryLocationName,
        Items = config.Items.Select(i => new RecurringOrderItemDto
        {
            Id = i.Id,
            ParentId = i.ParentId,
            ProductId = i.ProductId,
            Quantity = i.Quantity,
            Price = i.Price,
            Discount = i.Discount,
            Description = i.Description,
        }).ToList(),
        Entities = config.Entities.Select(e => new RecurringOrderEntityDto
        {
            Id = e.Id,
            OrderRoleId = e.OrderRoleId,
            OrderRoleName = e.OrderRoleName,
            Entity = e.Entity,
            Notes = e.Notes,
        }).ToList(),
    };

    /// <summary>
    /// PayExistingInvoice gets its own new object when present and stays null otherwise; a null
    /// config gives null.
    /// </summary>
    public static RecurringPaymentConfigDto? ClonePaymentConfig(RecurringPaymentConfigDto? config) => config is null ? null : new()
    {
        CustomerPaymentAccountId = config.CustomerPaymentAccountId,
        PaymentAccountName = config.PaymentAccountName,
        AccountNumberMasked = config.AccountNumberMasked,
        PayExistingInvoice = config.PayExistingInvoice is { } inv
            ? new RecurringPayExistingInvoiceDto
            {
                OrderId = inv.OrderId,
                PaymentAmount = inv.PaymentAmount,
                OrderTotal = inv.OrderTotal,
                OrderBalance = inv.OrderBalance,
            }
            : null,
    };

    /// <summary>
    /// Roles are copied into a new list of new role objects, each Entity assigned as is; a null
    /// config gives null.
    /// </summary>
    public static RecurringEventConfigDto? CloneEventConfig(RecurringEventConfigDto? config) => config is null ? null : new()
    {
        EventTypeId = config.EventTypeId,
        EventTypeName = config.EventTypeName,
        StartTime = config.StartTime,
        DurationMinutes = config.DurationMinutes,
        Roles = config.Roles.Select(r => new RecurringEventRoleDto
        {
            Id = r.Id,
            EventRoleId = r.EventRoleId,
            EventRoleName = r.EventRoleName,
            Entity = r.Entity,
        }).ToList(),
    };
}

/// <summary>A read of the recurring editor: the schedule shown and whether it has unsaved edits.</summary>
public sealed record RecurringEditorState(RecurringDto Recurring, bool IsDirty);
