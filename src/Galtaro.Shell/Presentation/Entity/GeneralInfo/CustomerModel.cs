/*
 * Exposes the current entity's customer card as display-ready string feeds derived from one shared
 * general-info feed. Saving upserts the card through the client, then writes the result back into
 * that shared feed.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    [ReactiveBindable]
    public partial record CustomerModel(IGaltaroClient client, ICurrentEntityService entityContext)
    {
        private readonly IGaltaroClient _client = client;
        private readonly ICurrentEntityService _entityContext = entityContext;

        public IFeed<EntityGeneralInfoDto> GeneralInfo => _entityContext.GeneralInfo;
        /// <summary>
        /// A missing card or field becomes an empty string, so views show blank text instead of
        /// null.
        /// </summary>
        public IFeed<string?> Name => GeneralInfo.Select(g => g?.CustomerCardDto?.Name ?? string.Empty);
        public IFeed<string?> ParentName => GeneralInfo.Select(g => g?.CustomerCardDto?.ParentName ?? string.Empty);
        /// <summary>
        /// Format "d" uses the current culture's short date pattern.
        /// </summary>
        public IFeed<string?> Since => GeneralInfo.Select(g => g?.CustomerCardDto?.Since?.ToString("d") ?? string.Empty);
        public IFeed<string?> Territory => GeneralInfo.Select(g => g?.CustomerCardDto?.Territory ?? string.Empty);
        public IFeed<string?> AccountingId => GeneralInfo.Select(g => g?.CustomerCardDto?.AccountingId ?? string.Empty);

        public async ValueTask SaveAsync(CustomerCardDto dto, CancellationToken ct = default)
        {
            var updated = await _client.GaltaroTenant.Entity.UpsertCustomerAsync(dto);

            // The server's returned card is stored, not the one passed in. A null general info is
            // replaced with a new one, and `with` keeps its other properties.
            await _entityContext.GeneralInfo.UpdateAsync(g => (g ?? new EntityGeneralInfoDto())
                with
            { CustomerCardDto = updated }, ct);
        }
    }
}
