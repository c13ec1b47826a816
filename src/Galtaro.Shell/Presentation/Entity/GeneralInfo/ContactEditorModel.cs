using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record ContactEditorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityService;
    private readonly ICacheService _cacheService;

    public ContactEditorModel(IGaltaroClient client, ICurrentEntityService entityService, ICacheService cache)
    {
        _client = client;
        _entityService = entityService;
        _cacheService = cache;
    }

    public IGaltaroClient Client => _client;

    // Default 0 → a new contact; >0 → an existing record is edited and its ContactId is sent.
    public IState<int> ContactDto => State.Value(this, () => 0);
    public IState<int> ContactId => State.Value(this, () => 0);

    // Opt-in state staged in memory; ToDto() appends it to the outgoing DTO.
    public int PendingOptInStatusId { get; private set; }
    /// <summary>
    /// Null until SetPendingOptIn runs, and ToDto sends it as it stands.
    /// </summary>
    public IReadOnlyList<int> PendingAssignedTagIds { get; private set; }

    /// <summary>
    /// Both values are overwritten together. The tag list is kept as passed in, without a copy.
    /// </summary>
    public void SetPendingOptIn(int optInStatusId, IReadOnlyList<int> assignedTagIds)
    {
        PendingOptInStatusId = optInStatusId;
        PendingAssignedTagIds = assignedTagIds;
    }
    public IState<int> EntityId => State.Value(this, () => 0);
    public IState<int> ContactTypeId => State.Value(this, () => 0);
    public IState<string> Contact => State.Value(this, () => string.Empty);
    public IState<string> Notes => State.Value(this, () => string.Empty);

    public IFeed<IReadOnlyList<ContactTypeDto>> ContactTypes => _cacheService.ContactTypes;

    // Display mask for the selected contact type (empty ⇒ plain).
    public IFeed<string> SelectedMask => ContactTypes.Combine(ContactTypeId).Select(t =>
    {
        // Combine yields the latest type list and selected id as one tuple, so the mask is
        // recomputed when either changes.
        var (types, typeId) = t;
        return EffectiveMask(types, typeId) ?? string.Empty;
    });

    // The DisplayFormat mask of a contact-type id, or null when there is none.
    private static string? EffectiveMask(IReadOnlyList<ContactTypeDto>? types, int typeId) =>
        types is null ? null : types.FirstOrDefault(ct => ct.Id == typeId)?.DisplayFormat;

    // Map the bound state into the outgoing dto.
    public async Task<EntityContactDto> ToDto()
    {
        // The contact value is formatted with the selected type's mask.
        var typeId = await ContactTypeId;
        // Unlike SelectedMask, a missing list or unknown type passes null here, not an empty
        // string, to InputMask.Format.
        var mask = EffectiveMask(await ContactTypes, typeId);
        return new EntityContactDto
        {
            Id = await ContactId,
            EntityId = await EntityId,
            ContactTypeId = typeId,
            Contact = InputMask.Format(await Contact, mask),
            Notes = await Notes,
            OptInStatusId = PendingOptInStatusId,
            AssignedTagIds = PendingAssignedTagIds
        };
    }
}
