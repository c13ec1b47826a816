using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Navigation;

// The administration menus and their screens. The page re-proves both the
// capability and the permission.
public static class AdministrationGates
{
    public static void Register(INavigationGateRegistry r)
    {
        // Keyed by the "administration" menu path. The trailing flags are false, true, the reverse
        // of the AI gate.
        r.Gate(["administration"],
            capability: CapabilityEnum.TenantAdministration,
            permission: PermissionEnum.TenantAdminAccess,
            false, true);
    }
}
