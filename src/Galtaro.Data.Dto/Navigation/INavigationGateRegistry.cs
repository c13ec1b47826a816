using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Navigation;

/// <summary>
/// The table of navigation gates: registration by key, and lookup of one key's gate.
/// </summary>
public interface INavigationGateRegistry
{
    INavigationGateRegistry Gate(
        string[] keys,
        CapabilityEnum? capability = null,
        PermissionEnum? permission = null,
        bool requireAdmin = false,
        bool explicitPermission = false,
        EntityTagGroupEnum? tagGroup = null,
        Func<NavGateContext, bool> predicate = null,
        bool requireSupportAgent = false,
        CapabilityEnum[] anyCapability = null,
        CapabilityEnum? withoutCapability = null);

    NavGate GetGate(ControlKeyId key);
}
