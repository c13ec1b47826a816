/*
 * Request body giving the role ids to set on a tenant user.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class SetTenantUserRolesRequestDto
    {
        public List<int> RoleIds { get; set; } = new();
    }
}
