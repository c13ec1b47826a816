/*
 * Exposes reactive feeds and states for listing, paging, editing and deleting the current entity's
 * groups, reading through a cache before calling the API client. The current entity feeds
 * GeneralInfo, whose technical name keys the cached group list. Groups feeds TotalCount and
 * PagedGroups, which combine it with the page and page-size states. UpsertAsync and DeleteAsync
 * change both cache and server, then push a journal entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions.Navigation.Regions;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record GroupModel
{
    public GroupModel(IGaltaroClient client, ICurrentEntityService entityContext, ICacheService cacheService)
    {
        Client = client;
        EntityContext = entityContext;
        CacheService = cacheService;
    }

    public IGaltaroClient Client { get; }
    public ICacheService CacheService { get; }
    public ICurrentEntityService EntityContext { get; }
    public IState<bool> IsBusy => State<bool>.Value(this, () => false);
    public IFeed<CurrentEntityDto> CurrentEntity => EntityContext.CurrentEntity;
    /// <summary>
    /// Yields null while no entity is current; otherwise the general info is cached under the
    /// entity's name and fetched from the client only on a cache miss.
    /// </summary>
    public IFeed<EntityGeneralInfoDto> GeneralInfo => CurrentEntity.SelectAsync(async (e, _) =>
    {
        if(e == null) return null;
        return await CacheService.GetOrUpsert(
            e.Name,
            async x => await Client.GeneralInfoAsync(e.Id, _),
            null,
            _);
    });

    public IFeed<IReadOnlyList<EntityGroupEntityDto>> Groups => State<IReadOnlyList<EntityGroupEntityDto>>.Async(this, async ct =>
    {
        // Without general info, falls back to every cached group regardless of key.
        if (await GeneralInfo == null)
        {
            return [.. CacheService.GetAll<EntityGroupEntityDto>()];
        }
        // Duplicates by Id are dropped, keeping the first occurrence.
        return [.. ((await CacheService.GetOrUpsertAll(
            key: (await GeneralInfo)!.TechnicalName,
            fetch: async k => await Client.GetGroupsAsync(ct)
            ))!).DistinctBy(x => x.Id)];
    });
    public IState<uint> CurrentPage => State<uint>.Value(this, () => 1);
    public IState<uint> PageSize => State<uint>.Value(this, () => 25);
    /// <summary>
    /// A null or empty list counts as zero.
    /// </summary>
    public IFeed<uint> TotalCount => Groups.Select(g => (g is null || !g.Any()) ? 0 : (uint)g.Count());
    public IFeed<IReadOnlyList<EntityGroupEntityDto>> PagedGroups => 
        Groups.Combine(CurrentPage, PageSize, TotalCount)
        .Select(IReadOnlyList<EntityGroupEntityDto> (o) =>
        {
            var (groups, currentPage, pageSize, totalCount) = o;
            if(groups is null || !groups.Any()) return [];
            // Calculate total pages
            uint totalPages = (uint)Math.Ceiling(totalCount / (double)pageSize);

            // Pages are one-based, and page 0 is treated as page 1; for example, page 3 at size 25
            // starts at item 50.
            var firstItem = pageSize * (currentPage > 0 ? currentPage - 1 : 0);
            // For example, 60 groups at size 25 give 3 pages, so page 4 yields an empty list.
            if (currentPage > totalPages)
                return []; // Out of range

            // A page size of 0 is raised to 1 for the take.
            var pageFetch = 1 > pageSize ? 1 : pageSize;

            // Return the clamped subset
            return groups.Skip((int)firstItem).Take((int)pageFetch).ToList();
        });

    /// <summary>
    /// Emits one sample group with a random name each time Groups changes, without using the groups
    /// themselves.
    /// </summary>
    public IFeed<IReadOnlyList<EntityGroupEntityDto>> GroupsSeeder => Groups.Select(IReadOnlyList<EntityGroupEntityDto> (x) =>
    {
       return
       [
           new EntityGroupEntityDto
           {
               Name = $"SampleGroup_{Guid.NewGuid().ToString().Substring(1, 8)}"
           }
       ];
    });

    public IFeed<IReadOnlyList<EntityGroupDto>?> EntityGroups => GeneralInfo.Combine(Launcher.AvailableEntitiesChanged, (i, _) =>
    {
        return AvailableEntities?.Entities;
    });
    
    public async Task UpsertAsync(EntityGroupEntityDto? model, CancellationToken ct)
    {
        // General info must be present, since its technical name keys the cached group list.
        var key = (await GeneralInfo)!.TechnicalName;
        var changed = (await CacheService.GetOrUpsertAll(
            key: key,
            fetch: async k => await Client.GetGroupsAsync(ct)
        ))!.FirstOrDefault(x => x.Id == model!.Id);
        // The model's Id must match a group in the list; only name and description are copied onto
        // that cached instance before it is sent.
        changed!.Name = model!.Name;
        changed.Description = model!.Description;
        await CacheService.GetOrUpsert(
            key: key,
            id: model.Id,
            upsert: async (k, i) => await Client.ChangeAsync(changed, ct)
        );
        Journaling.PushAsync(Event.Success, Launcher.L("GroupSaved", model.Name), $"ChangeGroup: {model}");
    }

    public async Task DeleteAsync(int id, CancellationToken ct)
    {
        // Id 0 is ignored.
        if (id == 0) return;
        // The cache entry is removed before the server delete is requested.
        await CacheService.Remove<EntityGroupEntityDto>(id);
        await Client.DeleteGroupAsync(id, ct);
        Journaling.PushAsync(Event.Success, Launcher.L("GroupDeleted"), $"DeleteGroup {id}.");
    }
}
