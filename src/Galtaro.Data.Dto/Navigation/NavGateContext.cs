namespace Galtaro.Data.Dto.Navigation
{
    using System.Collections.Generic;
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Security;
    using Galtaro.Data.Dto.Tenants.Enums;

    /// <summary>
    /// Everything a gate predicate may inspect.
    /// </summary>
    public sealed class NavGateContext
    {
        /// <summary>
        /// The sets are stored as given, with no copy and no null check, so later changes to a
        /// caller's set show through here.
        /// </summary>
        public NavGateContext(
            HashSet<CapabilityEnum> tenantCapabilities,
            HashSet<PermissionEnum> permissions,
            bool isAdmin,
            HashSet<int> entityTagGroupIds = null,
            bool? isTenantEntity = null,
            bool isSupportAgent = false)
        {
            this.TenantCapabilities = tenantCapabilities;
            this.Permissions = permissions;
            this.IsAdmin = isAdmin;
            this.EntityTagGroupIds = entityTagGroupIds;
            // Null means unknown and is kept distinct from false. TenantAdminGates compares with
            // == true, so null hides that control.
            this.IsTenantEntity = isTenantEntity;
            this.IsSupportAgent = isSupportAgent;
        }

        public HashSet<CapabilityEnum> TenantCapabilities { get; }

        public HashSet<PermissionEnum> Permissions { get; }

        public bool IsAdmin { get; }

        /// <summary>EntityTagGroup ids tagging the signed-in user's entity. Feeds NavGate.TagGroup.</summary>
        public HashSet<int> EntityTagGroupIds { get; }

        /// <summary>The signed-in user's entity belongs to this holding company. Feeds the predicate on tenantadmin.</summary>
        public bool? IsTenantEntity { get; }

        /// <summary>Signed in as a support agent. Feeds NavGate.RequireSupportAgent.</summary>
        public bool IsSupportAgent { get; }
    }
}
