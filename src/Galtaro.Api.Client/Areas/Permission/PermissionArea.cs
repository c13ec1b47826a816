/*
 * Fetches the permission list as an immutable list with one GET call.
 */
using System.Collections.Immutable;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Areas.Permission;

public class PermissionArea : GaltaroTenantAreaBase
{
    public PermissionArea(IAuthenticatedWebClient client) : base(client, "permissions")
    {
    }

    /// <summary>
    /// The empty path targets the area root itself.
    /// </summary>
    public Task<ImmutableList<PermissionDto>?> ListAsync()
        => GetAsync<ImmutableList<PermissionDto>>("");
}
