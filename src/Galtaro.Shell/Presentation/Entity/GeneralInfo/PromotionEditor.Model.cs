/*
 * Holds the editable fields of a customer promotion as reactive states. It also offers the cached
 * promotion list narrowed by a search text, and turns the fields back into a CustomerPromotionDto.
 * InitializeAsync copies the chosen promotion's name into the search text, which drives the
 * filtered feed, and ToDto reads each state's current value.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record PromotionEditorModel : ISourceContextAware
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityService;
    private readonly ICacheService _cacheService;

    public PromotionEditorModel(IGaltaroClient client, ICurrentEntityService entityService, ICacheService cache)
    {
        _client        = client;
        _entityService = entityService;
        _cacheService  = cache;
    }

    //========================================================================
    public IState<int> CustomerPromotionId => State<int>.Value(this, () => 0);
    public IState<int> EntityId            => State<int>.Value(this, () => 0);
    public IState<int> PromotionId         => State<int>.Value(this, () => 0);
    public IState<string> PromotionCode    => State<string>.Value(this, () => string.Empty);
    public IState<DateTime> PromotionDate  => State<DateTime>.Value(this, () => DateTime.MinValue);

    /// <summary>
    /// Unlike the states above, these start with no value, and ToDto does not read them.
    /// </summary>
    public IState<int> OrderId => State<int>.Empty(this);
    public IState<int> EventId => State<int>.Empty(this);
    //========================================================================

    public IFeed<IReadOnlyList<PromotionDto>?> Promotions => _cacheService.Promotions;

    //========================================================================
    public IState<string> PromotionSearchText => State<string>.Value(this, () => string.Empty);

    /// <summary>
    /// Re-evaluated whenever the search text changes. A null cached list gives an empty list and a
    /// blank search returns the whole list. Otherwise names are matched as case-insensitive
    /// substrings, so " ab " trims to "ab" and keeps "Fabric".
    /// </summary>
    public IFeed<IReadOnlyList<PromotionDto>?> FilteredPromotions => PromotionSearchText.SelectAsync(async (search, ct) =>
    {
        search = search?.Trim() ?? string.Empty;

        var list = await Promotions;

        if (list is null)
        {
            return new List<PromotionDto>().AsReadOnly();
        }

        var filteredList = string.IsNullOrWhiteSpace(search)
            ? list
            : list.Where(p => p.Name.Contains(search, StringComparison.OrdinalIgnoreCase)).ToList();

        return filteredList;
    });

    //========================================================================
    public async Task InitializeAsync()
    {
        var list = await Promotions;

        var id = await PromotionId;

        if (list is not null)
        {
            var item = list.FirstOrDefault(p => p.Id == id);
            if (item is not null)
            {
                // Setting the search text to the matching name makes FilteredPromotions narrow to
                // that promotion. With no list or no match, the search text stays as it was.
                await PromotionSearchText.SetAsync(item.Name);
            }
        }
    }

    //========================================================================
    public async Task<CustomerPromotionDto> ToDto() => new()
    {
        Id            = await CustomerPromotionId,
        EntityId      = await EntityId,
        PromotionId   = await PromotionId,
        PromotionCode = await PromotionCode ?? string.Empty,
        PromotionDate = await PromotionDate,
    };
}
