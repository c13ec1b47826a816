/*
 * Keeps the admin list of custom fields from the API client in a reactive state that the view
 * binds to. LoadAsync replaces the whole list from the server. UpsertAsync and DeleteAsync send
 * one change to the server, then patch the local list by Id instead of reloading it.
 */
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields;

[ReactiveBindable]
public partial record CustomFieldsAdminModel : ISourceContextAware
{
    private readonly IGaltaroClient _client;
    private readonly IState<IReadOnlyList<CustomFieldAdminDto>> _fields;

    public CustomFieldsAdminModel(IGaltaroClient client)
    {
        _client = client;
        _fields = State.Empty<IReadOnlyList<CustomFieldAdminDto>>(this);
    }

    public IState<bool> IsBusy => State.Value(this, () => false);

    public IFeed<IReadOnlyList<CustomFieldAdminDto>> Fields => _fields;

    public async ValueTask LoadAsync(CancellationToken ct = default)
    {
        await IsBusy.SetAsync(true, ct);
        try
        {
            var result = await _client.GaltaroTenant.Entity.ListCustomFieldsAdminAsync();
            await _fields.UpdateAsync(_ => result, ct);
        }
        finally
        {
            // Uses CancellationToken.None so the busy flag is still cleared when ct was cancelled.
            await IsBusy.SetAsync(false, CancellationToken.None);
        }
    }

    public async ValueTask UpsertAsync(CustomFieldAdminDto dto, CancellationToken ct = default)
    {
        // A null reply throws before the local list is touched.
        var updated = await _client.GaltaroTenant.Entity.UpsertCustomFieldAdminAsync(dto)
            ?? throw new InvalidOperationException("Upsert custom field returned null.");
        var current = await _fields;
        // A state that was never loaded is treated as an empty list.
        var mutable = (current ?? []).ToList();
        var idx = mutable.FindIndex(f => f.Id == updated.Id);
        // An Id already present is replaced in its slot, keeping its position; a new Id is
        // appended at the end.
        if (idx >= 0) mutable[idx] = updated; else mutable.Add(updated);
        await _fields.UpdateAsync(_ => mutable.AsReadOnly(), ct);
    }

    public async ValueTask DeleteAsync(int id, CancellationToken ct = default)
    {
        await _client.GaltaroTenant.Entity.DeleteCustomFieldAdminAsync(id);
        var current = await _fields;
        var mutable = (current ?? []).ToList();
        var idx = mutable.FindIndex(f => f.Id == id);
        // An unknown id leaves the list unchanged, but it is still republished.
        if (idx >= 0) mutable.RemoveAt(idx);
        await _fields.UpdateAsync(_ => mutable.AsReadOnly(), ct);
    }
}
