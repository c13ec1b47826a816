/*
 * Holds the editable fields of one customer event plan as reactive states, each starting at zero,
 * the minimum date, or no value. It exposes the cached list of event plans as a feed, and ToDto
 * awaits each state in turn to build a CustomerEventPlanDto from them.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[ReactiveBindable]
public partial record EventPlanEditorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityService;
    private readonly ICacheService _cacheService;

    public EventPlanEditorModel(IGaltaroClient client, ICurrentEntityService entityService, ICacheService cache)
    {
        _client = client;
        _entityService = entityService;
        _cacheService = cache;
    }

    public IState<int> CustomerEventPlanId => State<int>.Value(this, () => 0);

    public IState<int> EntityId => State<int>.Value(this, () => 0);

    public IState<int> EventPlanId => State<int>.Value(this, () => 0);

    public IState<DateTime> StartDate => State<DateTime>.Value(this, () => DateTime.MinValue);

    public IState<int> OrderId => State<int>.Empty(this);

    public IState<int> EventId => State<int>.Empty(this);

    /// <summary>
    /// Reads the cache service's feed directly, so this model shares that list.
    /// </summary>
    public IFeed<IReadOnlyList<EventPlanDto>> EventPlans => _cacheService.EventPlans;

    public async Task<CustomerEventPlanDto> ToDto()
    {
        // The states are awaited one after another, so each field holds its state's value when
        // that await completes, not one atomic snapshot.
        var result = new CustomerEventPlanDto
        {
            Id = await CustomerEventPlanId,
            EntityId = await EntityId,
            EventPlanId = await EventPlanId,
            StartDate = await StartDate,
            OrderId = await OrderId,
            EventId = await EventId
        };

        return result;
    }
}
