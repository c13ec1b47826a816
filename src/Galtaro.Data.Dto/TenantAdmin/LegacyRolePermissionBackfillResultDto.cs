/*
 * Reports a role-permission backfill as a three-level tree. The top holds the Applied flag and the
 * tenant, role and permission totals. Under it is one entry per tenant by environment id and key,
 * and under each tenant the roles filled, each with the permission ids it received.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class LegacyRolePermissionBackfillResultDto
    {
        public bool Applied { get; set; }
        public int TenantsScanned { get; set; }
        public int RolesFilled { get; set; }
        public int PermissionsAdded { get; set; }
        public List<LegacyRolePermissionBackfillTenantDto> Tenants { get; set; } = new();
    }

    public sealed class LegacyRolePermissionBackfillTenantDto
    {
        public int EnvironmentId { get; set; }
        public string TenantKey { get; set; } = string.Empty;
        public List<LegacyRoleFillDto> Roles { get; set; } = new();
        /// <summary>
        /// Nullable, so a tenant entry can report a failure in place of, or alongside, its role
        /// list.
        /// </summary>
        public string? Error { get; set; }
    }

    public sealed class LegacyRoleFillDto
    {
        public int RoleId { get; set; }
        public string RoleName { get; set; } = string.Empty;
        public List<int> PermissionIds { get; set; } = new();
    }
}
