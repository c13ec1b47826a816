using System.Threading.Tasks;
using Galtaro.Data.Dto.Layouts;

namespace Galtaro.Api.Client.Areas.Layouts;

/// <summary>
/// The <c>/api/v1/t/layout</c> area — persisted Keypad terminal layouts.
/// </summary>
/// <example>
/// <code>
/// var doc = await client.Layout.GetAsync("shipping");
/// await client.Layout.SaveAsync("shipping", doc.Definition);
/// await client.Layout.ResetAsync("shipping");
/// </code>
/// </example>
public class LayoutArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase
{
	/// <summary>
	/// Keys are passed straight into the path unescaped, so a key holding a slash or query
	/// character changes the route; the same key addresses the caller's layout, its reset and,
	/// under default/, the tenant default.
	/// </summary>
	public LayoutArea(Galtaro.Api.Client.Infrastructure.IAuthenticatedWebClient client)
		: base(client, "layout")
	{
	}

	/// <summary>GET /api/v1/t/layout/{key}</summary>
	public async Task<LayoutDocumentDto?> GetAsync(string key)
		=> await this.GetAsync<LayoutDocumentDto>(key);

	/// <summary>PUT /api/v1/t/layout/{key}</summary>
	public async Task SaveAsync(string key, string definition)
		=> await this.PutAsync(key, new LayoutSaveDto(definition));

	/// <summary>DELETE /api/v1/t/layout/{key} — reset to the built-in default.</summary>
	public async Task ResetAsync(string key)
		=> await this.DeleteAsync(key);

	/// <summary>PUT /api/v1/t/layout/default/{key} — management-constrained save (the admin designer).</summary>
	public async Task SaveTenantDefaultAsync(string key, string definition)
		=> await this.PutAsync($"default/{key}", new LayoutSaveDto(definition));
}
