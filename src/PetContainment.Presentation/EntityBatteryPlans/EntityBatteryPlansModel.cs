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

namespace PetContainment.Presentation.EntityBatteryPlans;

/// <summary>
/// The entity's Battery Plans section: the plans of the current entity (filtered and sorted), in-place header
/// editing of a plan, renewal links between plans, and the shipment schedule of the selected plan.
/// </summary>
public partial record EntityBatteryPlansModel
{
    private readonly IGaltaroClient _client;
    private readonly ICacheService _cacheService;
    private readonly ILogger<EntityBatteryPlansModel> _logger;

    public EntityBatteryPlansModel()
        : this(
            ServiceLocator.GetRequiredService<IGaltaroClient>(),
            ServiceLocator.GetRequiredService<ICacheService>(),
            ServiceLocator.GetRequiredService<ILogger<EntityBatteryPlansModel>>())
    {
    }

    public EntityBatteryPlansModel(IGaltaroClient client, ICacheService cacheService, ILogger<EntityBatteryPlansModel> logger)
    {
        _client = client;
        _cacheService = cacheService;
        _logger = logger;
    }

    public IState<int> EntityId => State.Value(this, () => 0);

    /// <summary>Every plan of the entity, as loaded.</summary>
    public IState<IReadOnlyList<BatteryPlanRow>> Plans => State<IReadOnlyList<BatteryPlanRow>>.Value(this, () => Array.Empty<BatteryPlanRow>());

    public IState<PlanFilter> Filter => State.Value(this, () => PlanFilter.Active);

    public IState<PlanSort> Sort => State.Value(this, () => PlanSort.StartDate);

    /// <summary>The plans the list shows: <see cref="Plans"/> through <see cref="Filter"/> and <see cref="Sort"/>.</summary>
    public IFeed<IReadOnlyList<BatteryPlanRow>> VisiblePlans => Feed
        .Combine(Plans, Filter, Sort)
        .Select(values =>
        {
            var (plans, filter, sort) = values;
            return ApplyFilterAndSort(plans ?? Array.Empty<BatteryPlanRow>(), filter, sort);
        });

    /// <summary>The selected plan, whose shipments the editor below the list shows (null when none).</summary>
    public IState<BatteryPlanRow> EditingRow => State<BatteryPlanRow>.Empty(this);

    public IState<bool> IsShipmentsDirty => State.Value(this, () => false);

    public IState<bool> IsSaving => State.Value(this, () => false);

    public IState<string?> ErrorMessage => State<string?>.Value(this, () => null);

    public IState<bool> IsNarrow => State.Value(this, () => false);

    public IState<IReadOnlyList<PetListItemDto>> Pets => State<IReadOnlyList<PetListItemDto>>.Value(this, () => Array.Empty<PetListItemDto>());

    public IFeed<IReadOnlyList<RenewMethodDto>> RenewMethods => _cacheService.RenewMethods;

    public IFeed<IReadOnlyList<DeliveryMethodDto>> DeliveryMethods => _cacheService.DeliveryMethods;

    public IFeed<IReadOnlyList<ProductBatteryPlanDto>> ProductBatteryPlans => _cacheService.ProductBatteryPlans;

    public IFeed<IReadOnlyList<ProductBatteryDto>> ProductBatteries => _cacheService.ProductBatteries;

    public IFeed<IReadOnlyList<SendMethodDto>> SendMethods => _cacheService.SendMethods;

    /// <summary>
    /// Active: plans whose end date has not passed; Inactive: the others; All: every plan. Sorted by start date
    /// (then id), or by pet name (then start date).
    /// </summary>
    public static IReadOnlyList<BatteryPlanRow> ApplyFilterAndSort(IEnumerable<BatteryPlanRow> plans, PlanFilter filter, PlanSort sort)
    {
        var filtered = filter switch
        {
            PlanFilter.Active => plans.Where(p => p.IsActive),
            PlanFilter.Inactive => plans.Where(p => !p.IsActive),
            _ => plans,
        };
        var sorted = sort == PlanSort.Pet
            ? filtered.OrderBy(p => p.PetName, StringComparer.CurrentCultureIgnoreCase).ThenBy(p => p.StartDate)
            : filtered.OrderBy(p => p.StartDate).ThenBy(p => p.Id);
        return sorted.ToList();
    }

    /// <summary>
    /// The plans that may renew <paramref name="plan"/>: the other plans of the same pet that start after it.
    /// A plan that already renews another plan is listed but not available. "None" comes first.
    /// </summary>
    public static IReadOnlyList<RenewCandidate> BuildRenewCandidates(BatteryPlanRow plan, IReadOnlyList<BatteryPlanRow> all)
    {
        var taken = all.Where(p => p.Id != plan.Id && p.RenewedByPlanId > 0).Select(p => p.RenewedByPlanId).ToHashSet();
        var candidates = new List<RenewCandidate> { RenewCandidate.None };
        candidates.AddRange(all
            .Where(p => p.Id != plan.Id && p.PetId == plan.PetId && p.StartDate > plan.StartDate)
            .OrderBy(p => p.StartDate)
            .Select(p => new RenewCandidate
            {
                PlanId = p.Id,
                PetName = p.PetName,
                DateRange = $"{p.StartLabel} – {p.EndLabel}",
                StatusLabel = p.StatusLabel,
                IsAvailable = !taken.Contains(p.Id),
            }));
        return candidates;
    }

    public async ValueTask LoadPlansAsync(int entityId, CancellationToken ct = default)
    {
        await EntityId.SetAsync(entityId, ct);
        await EditingRow.UpdateAsync(_ => null, ct);
        await IsShipmentsDirty.SetAsync(false, ct);
        if (entityId <= 0)
        {
            await Plans.SetAsync(Array.Empty<BatteryPlanRow>(), ct);
            return;
        }

        try
        {
            await ErrorMessage.SetAsync(null, ct);
            var list = await _client.GaltaroTenant.PetContainment.GetBatteryPlansAsync(entityId);
            var rows = list.Select(d => new BatteryPlanRow(d)).ToList();
            foreach (var row in rows)
            {
                row.RenewCandidates = BuildRenewCandidates(row, rows);
            }
            // The pets are in place before the rows, whose pet pickers select the row's pet from them.
            var pets = await _client.GaltaroTenant.PetContainment.GetPetsAsync(entityId);
            await Pets.SetAsync(pets, ct);
            await Plans.SetAsync(rows, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading battery plans for entity {EntityId}", entityId);
            await ErrorMessage.SetAsync($"Error loading battery plans: {ex.Message}", ct);
        }
    }

    public async ValueTask RefreshAsync(CancellationToken ct = default)
    {
        var selectedId = (await EditingRow)?.Id ?? 0;
        await LoadPlansAsync(await EntityId, ct);
        // Keeps the same plan selected after a reload.
        if (selectedId > 0 && (await Plans).FirstOrDefault(p => p.Id == selectedId) is { } again)
        {
            await SelectAsync(again, ct);
        }
    }

    public ValueTask SetFilterAsync(PlanFilter filter, CancellationToken ct = default) => Filter.SetAsync(filter, ct);

    public ValueTask SetSortAsync(PlanSort sort, CancellationToken ct = default) => Sort.SetAsync(sort, ct);

    public ValueTask SetIsNarrowAsync(bool isNarrow, CancellationToken ct = default) => IsNarrow.SetAsync(isNarrow, ct);

    /// <summary>Selects a plan and loads its shipment schedule into the editor.</summary>
    public async ValueTask SelectAsync(BatteryPlanRow row, CancellationToken ct = default)
    {
        try
        {
            await ErrorMessage.SetAsync(null, ct);
            var detail = await _client.GaltaroTenant.PetContainment.GetBatteryPlanAsync(row.Id);
            row.ShipmentRows = BuildShipmentRows(detail);
            await IsShipmentsDirty.SetAsync(false, ct);
            await EditingRow.UpdateAsync(_ => row, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error loading battery plan {PlanId}", row.Id);
            await ErrorMessage.SetAsync($"Error loading battery plan: {ex.Message}", ct);
        }
    }

    /// <summary>
    /// Shipments can be scheduled from the first of the plan's start month up to the plan's end date.
    /// </summary>
    private static IReadOnlyList<ShipmentRow> BuildShipmentRows(BatteryPlanDetailDto? detail)
    {
        if (detail is null)
        {
            return [];
        }
        var min = new DateOnly(detail.StartDate.Year, detail.StartDate.Month, 1);
        return detail.Shipments
            .OrderBy(s => s.ScheduleDate)
            .Select(s => new ShipmentRow(s, min, detail.EndDate))
            .ToList();
    }

    public ValueTask BeginEditAsync(BatteryPlanRow row, CancellationToken ct = default)
    {
        row.BeginEdit();
        return ValueTask.CompletedTask;
    }

    public ValueTask CancelEditAsync(BatteryPlanRow row, CancellationToken ct = default)
    {
        row.CancelEdit();
        return ValueTask.CompletedTask;
    }

    /// <summary>Saves the plan's header (pet, renewed by, renewal method, renew with), then reloads the plans.</summary>
    public async ValueTask SaveHeaderAsync(BatteryPlanRow row, CancellationToken ct = default)
    {
        try
        {
            await IsSaving.SetAsync(true, ct);
            await ErrorMessage.SetAsync(null, ct);
            await _client.GaltaroTenant.PetContainment.SaveBatteryPlanHeaderAsync(new BatteryPlanDetailDto
            {
                Id = row.Id,
                PetId = row.PetId,
                PetName = row.PetName,
                RenewedByPlanId = row.RenewedByPlanId,
                StartDate = row.StartDate,
                EndDate = row.EndDate,
                BatteryRenewMethodId = row.BatteryRenewMethodId,
                BatteryDeliveryMethodId = row.Dto.BatteryDeliveryMethodId,
                RenewWithProductBatteryPlanId = row.RenewWithProductBatteryPlanId,
            });
            row.EndEdit();
            await RefreshAsync(ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error saving battery plan {PlanId}", row.Id);
            await ErrorMessage.SetAsync($"Error saving battery plan: {ex.Message}", ct);
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }

    /// <summary>Links <paramref name="row"/> to the plan that renews it and saves that.</summary>
    public async ValueTask CreateRenewalLinkAsync(BatteryPlanRow row, int renewerPlanId, CancellationToken ct = default)
    {
        row.RenewedByPlanId = renewerPlanId;
        await SaveHeaderAsync(row, ct);
    }

    /// <summary>
    /// Moves a shipment by whole months; with <paramref name="cascade"/> every later shipment of the plan moves
    /// too. Sent shipments keep their dates, and a move that would leave the plan's range is not made.
    /// </summary>
    public async ValueTask ShiftShipmentAsync(ShipmentRow row, int months, bool cascade, CancellationToken ct = default)
    {
        var plan = await EditingRow;
        var rows = plan?.ShipmentRows ?? [row];
        var index = rows.ToList().IndexOf(row);
        var moving = cascade && index >= 0
            ? rows.Skip(index).Where(r => !r.IsSent).ToList()
            : (row.IsSent ? [] : new List<ShipmentRow> { row });
        var moved = moving.Select(r => (Row: r, Date: r.Shifted(months))).ToList();
        if (moved.Count == 0 || moved.Any(m => m.Date is null))
        {
            return;
        }
        foreach (var (r, date) in moved)
        {
            r.ScheduleDate = date!.Value;
        }
        await IsShipmentsDirty.SetAsync(true, ct);
    }

    public async ValueTask SetShipmentDateAsync(ShipmentRow row, DateOnly date, CancellationToken ct = default)
    {
        if (row.IsSent || date < row.MinPickable || date > row.MaxPickable)
        {
            return;
        }
        row.ScheduleDate = date;
        await IsShipmentsDirty.SetAsync(true, ct);
    }

    public ValueTask MarkShipmentsDirtyAsync(CancellationToken ct = default) => IsShipmentsDirty.SetAsync(true, ct);

    public async ValueTask SaveShipmentsAsync(CancellationToken ct = default)
    {
        var plan = await EditingRow;
        if (plan is null)
        {
            return;
        }

        try
        {
            await IsSaving.SetAsync(true, ct);
            await ErrorMessage.SetAsync(null, ct);
            await _client.GaltaroTenant.PetContainment.SaveBatteryPlanShipmentsAsync(plan.Id, plan.ShipmentRows.Select(r => r.Dto).ToList());
            await SelectAsync(plan, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error saving shipments of battery plan {PlanId}", plan.Id);
            await ErrorMessage.SetAsync($"Error saving shipments: {ex.Message}", ct);
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }

    /// <summary>Drops the unsaved schedule changes by loading the plan's schedule again.</summary>
    public async ValueTask CancelShipmentsAsync(CancellationToken ct = default)
    {
        if (await EditingRow is { } plan)
        {
            await SelectAsync(plan, ct);
        }
    }

    public async ValueTask DeleteRowAsync(BatteryPlanRow row, CancellationToken ct = default)
    {
        try
        {
            await IsSaving.SetAsync(true, ct);
            await _client.GaltaroTenant.PetContainment.DeleteBatteryPlanAsync(row.Id);
            await LoadPlansAsync(await EntityId, ct);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error deleting battery plan {PlanId}", row.Id);
            await ErrorMessage.SetAsync($"Error deleting battery plan: {ex.Message}", ct);
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }
}
