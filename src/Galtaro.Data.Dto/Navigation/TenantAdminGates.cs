/*
 * Registers the entity.tenantadmin gate with a capability, an explicit permission and a predicate.
 */
namespace Galtaro.Data.Dto.Navigation
{
    using Galtaro.Data.Dto.Security;
    using Galtaro.Data.Dto.Tenants.Enums;

    public static class TenantAdminGates
    {
        public static void Register(INavigationGateRegistry r)
        {
            // The predicate compares IsTenantEntity with true, so a null value fails just as false
            // does.
            r.Gate(
                new[] { "entity.tenantadmin" },
                capability: CapabilityEnum.TenantAdministration,
                permission: PermissionEnum.TenantAdminAccess,
                explicitPermission: true,
                predicate: ctx => ctx.IsTenantEntity == true);
        }
    }
}
