/*
 * Holds the editable fields of one person as reactive states and exposes the prefix and suffix
 * lists from the cache service. ToDto awaits each state in turn and copies its current value into
 * a new EntityPersonDto.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;

#pragma warning disable RS0030 // We want ValueTask

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record PersonEditorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityService;
    private readonly ICacheService _cacheService;

    public PersonEditorModel(
        IGaltaroClient client,
        ICurrentEntityService entityService,
        ICacheService cache)
    {
        _client = client;
        _entityService = entityService;
        _cacheService = cache;
    }

    /// <summary>
    /// The Id states start at 0 until a caller sets them.
    /// </summary>
    public IState<int> PersonId => State.Value(this, () => 0);
    public IState<int> EntityId => State.Value(this, () => 0);

    public IState<int> PrefixId => State.Value(this, () => 0);

    /// <summary>
    /// The name, title and note states start with no value rather than an empty string.
    /// </summary>
    public IState<string> FirstName => State<string>.Empty(this);
    public IState<string> MiddleName => State<string>.Empty(this);
    public IState<string> LastName => State<string>.Empty(this);

    public IState<int> SuffixId => State.Value(this, () => 0);

    public IState<string> Title => State<string>.Empty(this);

    public IState<string> Note => State<string>.Empty(this);

    public IState<int> GenderId => State.Value(this, () => 0);

    /// <summary>
    /// Passed through unchanged from the cache service, so the lists come from there rather than
    /// from this model.
    /// </summary>
    public IFeed<IReadOnlyList<PersonPrefixDto>> PersonPrefixes => _cacheService.PersonPrefixes;

    public IFeed<IReadOnlyList<PersonSuffixDto>> PersonSuffixes => _cacheService.PersonSuffixes;


    public async Task<EntityPersonDto> ToDto()
    {
        // Of the string fields, only LastName is turned from null into string.Empty, so the others
        // can reach the DTO as null.
        var person = new EntityPersonDto()
        {
            Id = await PersonId,
            EntityId = await EntityId,
            PrefixId = await PrefixId,
            FirstName = await FirstName,
            MiddleName = await MiddleName,
            LastName = await LastName ?? string.Empty,
            SuffixId = await SuffixId,
            Title = await Title,
            Note = await Note
        };

        return person;
    }
}
