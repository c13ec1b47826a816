using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags;

/// <summary>
/// MVUX Model for the Contact Tags page. State (tag list, busy
/// flag) lives here.
///
/// `Tags` is a full feed and the page binds it directly. CRUD
/// writes go through UpsertAsync (create or update) and
/// DeleteAsync, which patch the cached list in place.
/// </summary>
[ReactiveBindable]
public partial record ContactTagsModel
{
    private readonly IGaltaroClient _client;
    private readonly IState<IReadOnlyList<ContactTagDto>> _tags;

    public ContactTagsModel(IGaltaroClient client)
    {
        _client = client;
        _tags = State<IReadOnlyList<ContactTagDto>>.Empty(this);
    }

    /// <summary>
    /// The busy flag starts out true.
    /// </summary>
    public IState<bool> IsBusy => State.Value(this, () => true);
    public IFeed<IReadOnlyList<ContactTagDto>> Tags => _tags;

    /// <summary>
    /// Load the full tag list; it is not paginated.
    /// </summary>
    public async ValueTask LoadAsync(CancellationToken ct = default)
    {
        await IsBusy.SetAsync<bool>(true, ct);
        try
        {
            var tags = await _client.GaltaroTenant.Entity.ListContactTagsAsync();
            var result = tags;
            await _tags.UpdateAsync(_ => result, ct);
        }
        finally
        {
            await IsBusy.SetAsync<bool>(false, ct);
        }
    }

    /// <summary>
    /// Save — the server either inserts or updates the tag, and
    /// the returned tag replaces the cached entry with the same
    /// Id or is appended when there is none.
    /// </summary>
    public async ValueTask UpsertAsync(ContactTagDto tag, CancellationToken ct = default)
    {
        await IsBusy.SetAsync<bool>(true);
        try
        {
            // A null result throws before the cache is touched, so the list never holds unsaved input.
            var updated = await _client.GaltaroTenant.Entity.UpsertContactTagAsync(tag)
                ?? throw new InvalidOperationException(
                    "UpsertContactTagAsync returned null — refusing to update local cache with unsaved input.");
            var current = await _tags;
            // A cache with no value yet counts as an empty list.
            var mutable = (current ?? Array.Empty<ContactTagDto>()).ToList();
            // Matching on Id keeps one entry per tag. If Id 5 sits at index 2, it is replaced there
            // and the order holds. An unseen Id goes to the end.
            var existing = mutable.FindIndex(t => t.Id == updated.Id);
            if (existing >= 0)
            {
                mutable[existing] = updated;
            }
            else
            {
                // New tag created server-side — append to the cached
                // feed so the page sees it without a server
                // round-trip.
                mutable.Add(updated);
            }
            // A new read-only list is published rather than the old one being mutated.
            await _tags.UpdateAsync(_ => mutable.AsReadOnly());
        }
        finally
        {
            await IsBusy.SetAsync<bool>(false);
        }
    }

    public async ValueTask DeleteAsync(int id, CancellationToken ct = default)
    {
        // The cache changes only after the server call returns. An id not in the cache leaves the
        // list as it is.
        await _client.GaltaroTenant.Entity.DeleteContactTagAsync(id);
        var current = await _tags;
        var mutable = (current ?? Array.Empty<ContactTagDto>()).ToList();
        var idx = mutable.FindIndex(t => t.Id == id);
        if (idx >= 0) mutable.RemoveAt(idx);
        await _tags.UpdateAsync(_ => mutable.AsReadOnly());
    }
}
