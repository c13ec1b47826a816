/*
 * Registers the sandbox control's gate: the Sandbox capability plus requireAdmin.
 */
namespace Galtaro.Data.Dto.Navigation
{
    using Galtaro.Data.Dto.Tenants.Enums;

    public static class SandboxGates
    {
        public static void Register(INavigationGateRegistry r)
        {
            r.Gate(new[] { "sandbox" }, capability: CapabilityEnum.Sandbox, requireAdmin: true);
        }
    }
}
