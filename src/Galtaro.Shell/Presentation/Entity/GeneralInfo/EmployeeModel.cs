/*
 * Exposes the current entity's employee card as bindable feeds and saves edits to it. Name and
 * ParentName are projected from the general-info feed held by the entity context, so they follow
 * that shared state. Saving upserts through the API client, then writes the returned card back
 * into the shared state.
 */
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

[ReactiveBindable]
public partial record EmployeeModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    public EmployeeModel(
        IGaltaroClient client,
        ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;
    }

    public IFeed<EntityGeneralInfoDto?> GeneralInfo => _entityContext.GeneralInfo;

    /// <summary>
    /// Yields an empty string when either the general info or its employee card is null.
    /// </summary>
    public IFeed<string> Name => GeneralInfo.Select(g =>
        g?.EmployeeCardDto?.Name ?? string.Empty);
    public IFeed<string> ParentName => GeneralInfo.Select(g =>
        g?.EmployeeCardDto?.ParentName ?? string.Empty);

    public async ValueTask SaveAsync(EmployeeCardDto dto, CancellationToken ct = default)
    {
        var updated = await _client.GaltaroTenant.Entity.UpsertEmployeeAsync(dto);

        // A missing general-info record is replaced by a new default one, so the saved card is
        // still stored.
        await _entityContext.GeneralInfo.UpdateAsync(g => (g ?? new()) with
        {
            EmployeeCardDto = updated
        }, ct);
    }
}
