using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Areas.TenantAccess;

/// <summary>
/// Tenant-access (linked-tenants / tenant-token) calls, relative to the
/// tenant-scoped base address (tenant + Bearer already baked in).
/// </summary>
public class TenantAccessArea : GaltaroTenantAreaBase {
	/// <summary>
	/// Paths resolve under "auth" on the current tenant's base address; tokens for other tenants
	/// are issued from here.
	/// </summary>
	public TenantAccessArea(IAuthenticatedWebClient client) : base(client, "auth") { }

	/// The signed-in user's linked tenants (includes the current tenant).
	public Task<List<LinkedTenantDto>?> GetLinkedTenantsAsync() => GetAsync<List<LinkedTenantDto>>("tenants");

	/// Issues a short-lived token for another (switch-capable) tenant.
	public Task<TenantTokenResultDto?> IssueTenantTokenAsync(string tenantKey)
		=> PostAsync<TenantTokenResultDto>("tenant-token", new TenantTokenRequestDto { TenantKey = tenantKey });

	/// Which linked tenants serve a postal code's sales-tax filing, asked on the
	/// current tenant's datacenter.
	public Task<List<TenantCoverageMatchDto>?> ResolveTenantsForPostalCodeAsync(string postalCode, string country = "US")
		=> GetAsync<List<TenantCoverageMatchDto>>($"tenants-for-postal-code?postalCode={System.Uri.EscapeDataString(postalCode)}&country={System.Uri.EscapeDataString(country)}");
}
