/*
 * Exposes the current entity's general info from a shared entity service as reactive feeds with
 * the vendor card's name and accounting id, and saves a vendor card through the API client before
 * writing the result back into that shared state.
 */
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using System;
using System.Threading;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public partial record VendorModel
{
    private readonly IGaltaroClient _client;
    private readonly ICurrentEntityService _entityContext;

    public VendorModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        _client = client;
        _entityContext = entityContext;
    }

    public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;
    /// <summary>
    /// A missing record or vendor card yields an empty string, not null.
    /// </summary>
    public IFeed<string> Name => GeneralInfo.Select(g => g?.VendorCardDto?.Name ?? string.Empty);
    public IFeed<string> AccountingId => GeneralInfo.Select(g => g?.VendorCardDto?.AccountingId ?? string.Empty);

    public async ValueTask SaveAsync(VendorCardDto dto, CancellationToken ct = default)
    {
        var updated = await _client.GaltaroTenant.Entity.UpsertVendorAsync(dto);
        // Stores the card returned by the upsert, not the dto passed in, and starts from a new
        // record when none exists.
        await _entityContext.GeneralInfo.UpdateAsync(
            g => (g ?? new EntityGeneralInfoDto()) with { VendorCardDto = updated },
            ct);
    }
}
