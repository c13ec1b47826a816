using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.WhatsNew;


namespace Galtaro.Api.Client.Areas.WhatsNew;

/// <summary>
/// Release-notes API calls, relative to the tenant-scoped base address (tenant + Bearer
/// already baked in). What's surfaced is channel-gated server-side to the caller's
/// entity subscription level — nothing is sent to narrow it by tenant.
/// </summary>
public class WhatsNewArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase {
	/// <summary>
	/// All paths here resolve under the "whats-new" segment of the tenant base address, so an empty
	/// relative path hits the segment root itself.
	/// </summary>
	public WhatsNewArea(IAuthenticatedWebClient client) : base(client, "whats-new") { }

	/// <summary>New, non-withdrawn entries for the caller's accessible channels newer than
	/// <paramref name="commitDateUtc"/> (ISO round-trip; empty on first visit), oldest first.</summary>
	public Task<WhatsNewDto?> GetAsync(WhatsNewChannelEnum channel, string commitDateUtc) =>
		GetAsync<WhatsNewDto>(string.Empty, new { channel = (int)channel, commitDateUtc });

	/// <summary>How many unseen, non-withdrawn entries the caller has for this channel —
	/// drives the popover's unread badge.</summary>
	public Task<WhatsNewUnseenDto?> GetUnseenCountAsync(WhatsNewChannelEnum channel, string commitDateUtc) =>
		GetAsync<WhatsNewUnseenDto>("unseen-count", new { channel = (int)channel, commitDateUtc });

	/// <summary>Clear the badge (no body).</summary>
	public Task MarkSeenAsync() => PostAsync("seen");
}
