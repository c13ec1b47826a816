#nullable enable
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// The Groups card: the current entity's group assignments (from its general info), paged, with
/// add and remove through the entity API. Built in place of GroupModel.cs, whose cache, journaling
/// and launcher calls belong to another revision.
/// </summary>
public partial record GroupModel
{
    private readonly IState<IReadOnlyList<EntityGroupEntityDto>> _groups;

    public GroupModel(IGaltaroClient client, ICurrentEntityService entityContext, ICacheService cacheService)
    {
        Client = client;
        EntityContext = entityContext;
        CacheService = cacheService;
        _groups = State<IReadOnlyList<EntityGroupEntityDto>>.Empty(this);
    }

    public IGaltaroClient Client { get; }
    public ICacheService CacheService { get; }
    public ICurrentEntityService EntityContext { get; }

    public IState<bool> IsBusy => State<bool>.Value(this, () => true);
    public IFeed<CurrentEntityDto> CurrentEntity => EntityContext.CurrentEntity;
    public IFeed<EntityGeneralInfoDto> GeneralInfo => EntityContext.GeneralInfo;

    public IFeed<IReadOnlyList<EntityGroupEntityDto>> Groups => _groups;

    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1u);
    public IState<uint> PageSize => State<uint>.Value(this, () => 25u);
    public IFeed<uint> TotalCount => _groups.Select(g => (uint)(g?.Count ?? 0));

    /// <summary>Page numbers start at 1 (0 reads as 1); a page past the end is empty.</summary>
    public IFeed<IReadOnlyList<EntityGroupEntityDto>> PagedGroups =>
        Feed.Combine(_groups, CurrentPage, PageSize)
            .Select(t =>
            {
                var (groups, page, pageSize) = t;
                if (groups is null || groups.Count == 0)
                    return (IReadOnlyList<EntityGroupEntityDto>)Array.Empty<EntityGroupEntityDto>();
                if (pageSize == 0) pageSize = 25;
                if (page == 0) page = 1;
                return groups.Skip((int)((page - 1) * pageSize)).Take((int)pageSize).ToList();
            });

    /// <summary>Fills the list from the current entity's general info and clears the busy flag.</summary>
    public IFeed<bool> GroupsSeeder =>
        EntityContext.GeneralInfo.SelectAsync(async (g, ct) =>
        {
            await _groups.UpdateAsync(_ => g?.GroupDtos ?? Array.Empty<EntityGroupEntityDto>(), ct);
            await IsBusy.SetAsync(false, ct);
            return true;
        });

    /// <summary>Saves one assignment; the saved row replaces the row with its Id, or is added.</summary>
    public async Task UpsertAsync(EntityGroupEntityDto? model, CancellationToken ct = default)
    {
        if (model is null) return;
        await IsBusy.SetAsync(true, ct);
        try
        {
            var saved = await Client.GaltaroTenant.Entity.UpsertGroupAsync(model);
            if (saved is null) return;
            await _groups.UpdateAsync(list =>
            {
                var rows = (list ?? Array.Empty<EntityGroupEntityDto>()).ToList();
                var idx = rows.FindIndex(r => r.Id == saved.Id);
                if (idx >= 0) rows[idx] = saved; else rows.Add(saved);
                return rows.AsReadOnly();
            }, ct);
            await EntityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    /// <summary>Removes one assignment row by its Id (0 means none); the list changes after the server call.</summary>
    public async Task DeleteAsync(int id, CancellationToken ct = default)
    {
        if (id == 0) return;
        await Client.GaltaroTenant.Entity.DeleteGroupAsync(id);
        await _groups.UpdateAsync(list =>
            (list ?? Array.Empty<EntityGroupEntityDto>()).Where(r => r.Id != id).ToList().AsReadOnly(), ct);
        await EntityContext.RefreshGeneralInfoAsync((await CurrentEntity)?.Id ?? 0, ct);
    }
}
