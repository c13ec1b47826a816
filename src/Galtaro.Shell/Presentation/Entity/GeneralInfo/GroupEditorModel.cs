/*
 * Holds the editable fields for one entity-to-group link as reactive states, with a set of group
 * ids that are already in use. Groups takes the cached entity groups and leaves out those in-use
 * ids, and recomputes when InUseIds changes. ToDto reads the current state values into a transfer
 * object.
 */
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record GroupEditorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityService;
    private readonly ICacheService _cacheService;

    public GroupEditorModel(
        IGaltaroClient client,
        ICurrentEntityService entityService,
        ICacheService cache)
    {
        _client = client;
        _entityService = entityService;
        _cacheService = cache;
    }

    public IState<int> GroupEntityId => State<int>.Value(this, () => 0);
    public IState<int> EntityId => State<int>.Value(this, () => 0);
    public IState<int> GroupId => State<int>.Value(this, () => 0);
    public IState<HashSet<int>> InUseIds => State<HashSet<int>>.Empty(this);

    public IFeed<IReadOnlyList<EntityGroupDto>> Groups =>
        InUseIds.SelectAsync(async (inUseIds, ct) =>
        {
            var list = await _cacheService.EntityGroups;
            // A null cache result becomes an empty list, so the feed shows no groups rather than
            // failing.
            return (IReadOnlyList<EntityGroupDto>)(list ?? Array.Empty<EntityGroupDto>())
                .Where(g => !inUseIds.Contains(g.Id))
                .ToList();
        });

    /// <summary>
    /// Any id state that was never set comes through as its initial value of 0.
    /// </summary>
    public async Task<EntityGroupEntityDto> ToDto() => new()
    {
        Id = await GroupEntityId,
        EntityId = await EntityId,
        GroupId = await GroupId
    };
}
