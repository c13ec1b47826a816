using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Navigation;

// The AI usage screen. It is gated on the AI capability alone, with no
// permission required.
public static class AiGates
{
    /// <summary>
    /// permission: null here is what leaves the capability as the only gate.
    /// </summary>
    public static void Register(INavigationGateRegistry r) => r.Gate(
        ["aiusage"],
        capability: CapabilityEnum.AI,
        permission: null,
        true, false);
}
