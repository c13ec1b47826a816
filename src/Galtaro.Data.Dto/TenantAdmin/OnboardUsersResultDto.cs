/*
 * Returns a list of items, each for one global user id. An item records success, whether a tenant
 * user was created and its id, and the names of roles added, removed and created. It also holds
 * permission grants, an optional warning and a flag for a needed company link.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class OnboardUsersResultDto
    {
        public List<OnboardUserResultItemDto> Items { get; set; } = new();
    }

    public sealed class OnboardUserResultItemDto
    {
        public int GlobalUserId { get; set; }
        public bool Success { get; set; }
        public bool TenantUserCreated { get; set; }
        public int? TenantUserId { get; set; }
        public List<string> RolesAdded { get; set; } = new();
        public List<string> RolesRemoved { get; set; } = new();
        public List<string> RolesCreated { get; set; } = new();
        /// <summary>"{roleName} → {permissionKey}" for grants applied by approved new-role suggestions.</summary>
        public List<string> RolePermissionsGranted { get; set; } = new();
        public string? Warning { get; set; }
        public bool CompanyLinkNeeded { get; set; }
    }
}
