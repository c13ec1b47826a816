/*
 * Keeps a paged, locally patched list of relationships for the current entity. Server rows from
 * the general info feed are combined with three overlays (removed ids, added rows and edited rows)
 * to build the full list. That list is then sliced into pages, and the total is recorded along the
 * way. Add, edit and delete call the tenant API first, then record the change in an overlay and
 * ask the entity context to refresh general info. Each new general info value resets the page to 1
 * and clears every overlay, so the overlays only cover the time until fresh server data arrives.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record RelationshipModel : IModel<RelationshipViewModel>
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;
    private readonly IState<uint> _currentPage;
    private readonly IState<uint> _pageSize;
    private readonly IState<uint> _totalCount;
    /// <summary>
    /// Ids here hide matching rows, whether they came from the server or were added locally.
    /// </summary>
    private readonly IState<ImmutableHashSet<int>> _removedIds;
    private readonly IState<ImmutableList<EntityRelationshipDto>> _added;
    /// <summary>
    /// Keyed by relationship Id; a stored row replaces any server or added row with the same Id.
    /// </summary>
    private readonly IState<ImmutableDictionary<int, EntityRelationshipDto>> _edits;

    public IState<CurrentEntityDto?> CurrentEntity => _entityContext.CurrentEntity;
    public IFeed<EntityGeneralInfoDto?> GeneralInfo => _entityContext.GeneralInfo;

    public IState<uint> CurrentPage => _currentPage;
    public IState<uint> PageSize => _pageSize;
    /// <summary>
    /// Exposed only as a feed; PagedRelationships is the only code that writes it.
    /// </summary>
    public IFeed<uint> TotalCount => _totalCount;

    public RelationshipModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;
        _currentPage = State<uint>.Value(this, () => 1U);
        _pageSize = State<uint>.Value(this, () => 10U);
        _totalCount = State<uint>.Value(this, () => 0U);
        _removedIds = State<ImmutableHashSet<int>>.Value(this, () =>
            ImmutableHashSet<int>.Empty);
        _added = State<ImmutableList<EntityRelationshipDto>>.Value(this, () =>
            ImmutableList<EntityRelationshipDto>.Empty);
        _edits = State<ImmutableDictionary<int, EntityRelationshipDto>>.Value(this, () =>
            ImmutableDictionary<int, EntityRelationshipDto>.Empty);
        // Runs for each general info value, so the overlays never outlive the server snapshot that
        // produced them.
        this.GeneralInfo.ForEach(async (EntityGeneralInfoDto? _, CancellationToken ct) =>
        {
            await _currentPage.SetAsync(1U, ct);
            await _removedIds.UpdateAsync(_ => ImmutableHashSet<int>.Empty, ct);
            await _added.UpdateAsync(_ => ImmutableList<EntityRelationshipDto>.Empty, ct);
            await _edits.UpdateAsync(_ => ImmutableDictionary<int, EntityRelationshipDto>.Empty, ct);
        });
    }

    private IFeed<IReadOnlyList<EntityRelationshipDto>> AllRelationships =>
        GeneralInfo
            .Combine(_removedIds, _added, _edits)
            .Select(t =>
            {
                var (generalInfo, removed, added, edits) = t;
                // A null general info or a null relationship list both count as an empty server
                // list.
                var server = generalInfo?.RelationshipDtos ?? new List<EntityRelationshipDto>().AsReadOnly();
                var removed2 = removed ?? ImmutableHashSet<int>.Empty;
                var added2 = added ?? ImmutableList<EntityRelationshipDto>.Empty;
                var edits2 = edits ?? ImmutableDictionary<int, EntityRelationshipDto>.Empty;

                var fromServer = server
                    .Select(r => edits2.TryGetValue(r.Id, out var e) ? e : r);

                // Edits are applied to added rows too, and the removed filter runs last, so
                // deleting an added or edited row still hides it.
                var merged = fromServer.Concat(added2.Select(r =>
                    edits2.TryGetValue(r.Id, out var e) ? e : r))
                    .Where(r => !removed2.Contains(r.Id));
                return (IReadOnlyList<EntityRelationshipDto>)merged.ToList();
            });

    public IFeed<IReadOnlyList<EntityRelationshipDto>> PagedRelationships =>
        AllRelationships
            .Combine(_currentPage, _pageSize)
            .SelectAsync(async (t, ct) =>
            {
                var (relationships, page, pageSize) = t;
                // The count is set from the full merged list before paging, so it covers every
                // page, and it is 0 when the list is null or empty.
                await _totalCount.SetAsync((uint)(relationships?.Count ?? 0), ct);

                if (relationships == null || relationships.Count == 0)
                    return (IReadOnlyList<EntityRelationshipDto>)Array.Empty<EntityRelationshipDto>();

                // Zero values fall back to page 1 and size 10 instead of producing a negative skip
                // or an empty take.
                if (pageSize == 0) pageSize = 10;
                if (page == 0) page = 1;

                // For page 3 and size 10, skip is 20 and rows 21 to 30 are returned; a page past
                // the end yields an empty list.
                var skip = (int)(page - 1) * (int)pageSize;
                return relationships.Skip(skip).Take((int)pageSize).ToList();
            });

    public async ValueTask DeleteAsync(int id, CancellationToken ct = default)
    {
        // The server call comes first; if it throws, no overlay or refresh happens.
        await _client.GaltaroTenant.Entity.DeleteRelationshipAsync(id);
        await _removedIds.UpdateAsync(set => (set ?? ImmutableHashSet<int>.Empty).Add(id), ct);
        // With no current entity, the refresh is requested for id 0.
        await _entityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
    }

    public async ValueTask AddAsync(
        int relationshipTypeId,
        int counterpartEntityId,
        string counterpartName,
        string displayRoleName,
        bool currentIsParent,
        CancellationToken ct = default)
    {
        var currentId = (await CurrentEntity)?.Id ?? 0;
        // Without a current entity there is no side to attach the relationship to, so nothing is
        // sent.
        if (currentId == 0) return;

        // The flag picks the direction: with current 5, counterpart 9 and true, parent is 5 and
        // child is 9; with false, they swap.
        var upsert = new EntityRelationshipUpsertDto
        {
            RelationshipTypeId = relationshipTypeId,
            ParentEntityId = currentIsParent ? currentId : counterpartEntityId,
            ChildEntityId = currentIsParent ? counterpartEntityId : currentId
        };
        var response = await _client.GaltaroTenant.Entity.UpsertRelationshipAsync(upsert);
        // The displayed row takes its Id from the server response and its names from the caller's
        // arguments.
        var row = new EntityRelationshipDto
        {
            Id = response.Id,
            RelationshipTypeId = relationshipTypeId,
            RoleName = displayRoleName,
            LinkedEntityId = counterpartEntityId,
            LinkedEntityName = counterpartName,
            ViewerIsParent = currentIsParent
        };
        await _added.UpdateAsync(list => (list ?? ImmutableList<EntityRelationshipDto>.Empty).Add(row), ct);
        await _entityContext.RefreshGeneralInfoAsync(currentId, ct);
    }

    public async ValueTask EditAsync(
        int relationshipId,
        int relationshipTypeId,
        int counterpartEntityId,
        string counterpartName,
        string displayRoleName,
        bool currentIsParent,
        CancellationToken ct = default)
    {
        var currentId = (await CurrentEntity)?.Id ?? 0;
        // An id of 0 means there is no existing relationship to update.
        if (currentId == 0 || relationshipId == 0) return;

        var upsert = new EntityRelationshipUpsertDto
        {
            Id = relationshipId,
            RelationshipTypeId = relationshipTypeId,
            ParentEntityId = currentIsParent ? currentId : counterpartEntityId,
            ChildEntityId = currentIsParent ? counterpartEntityId : currentId
        };
        await _client.GaltaroTenant.Entity.UpsertRelationshipAsync(upsert);

        var row = new EntityRelationshipDto
        {
            Id = relationshipId,
            RelationshipTypeId = relationshipTypeId,
            RoleName = displayRoleName,
            LinkedEntityId = counterpartEntityId,
            LinkedEntityName = counterpartName,
            ViewerIsParent = currentIsParent
        };
        // SetItem replaces any earlier edit stored for the same id.
        await _edits.UpdateAsync(d =>
            (d ?? ImmutableDictionary<int, EntityRelationshipDto>.Empty).SetItem(relationshipId, row), ct);
        await _entityContext.RefreshGeneralInfoAsync(currentId, ct);
    }
}
