using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Api.Client.Areas.Capabilities;

/// <summary>
/// Client for the tenant capability endpoint.
/// </summary>
public class CapabilitiesArea : GaltaroTenantAreaBase
{
    /// <summary>
    /// The tenant comes from the base class, and the capabilities path hangs off the "tenants"
    /// segment.
    /// </summary>
    public CapabilitiesArea(IAuthenticatedWebClient client)
        : base(client, "tenants")
    {
    }

    /// <summary>
    /// GET /api/tenants/capabilities — the capabilities of the tenant.
    /// </summary>
    public async Task<CapabilityEnum[]?> GetAsync()
        => await GetAsync<CapabilityEnum[]?>("capabilities");
}
