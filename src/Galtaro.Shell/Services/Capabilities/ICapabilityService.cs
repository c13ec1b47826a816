using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Shell.Services.Capabilities;

/// <summary>The tenant capabilities of the signed-in session (from the JWT).</summary>
public interface ICapabilityService
{
    IReadOnlySet<CapabilityEnum> Capabilities { get; }

    bool HasCapability(CapabilityEnum capability);

    void Set(IEnumerable<CapabilityEnum> capabilities);

    void Clear();

    event EventHandler? CapabilitiesChanged;
}
