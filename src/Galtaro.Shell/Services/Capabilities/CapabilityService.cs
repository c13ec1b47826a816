/*
 * Holds the session's capability set, replacing the whole set on each change and then raising
 * CapabilitiesChanged; resetting the session empties it.
 */
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Capabilities;

public sealed class CapabilityService : ICapabilityService, ISessionScoped
{
    private IReadOnlySet<CapabilityEnum> _caps = new HashSet<CapabilityEnum>();

    public IReadOnlySet<CapabilityEnum> Capabilities => _caps;

    public bool HasCapability(CapabilityEnum capability) => _caps.Contains(capability);

    public void Set(IEnumerable<CapabilityEnum> capabilities)
    {
        // A passed-in IReadOnlySet is kept without copying, so the caller's later changes show
        // through; other sequences are copied.
        IReadOnlySet<CapabilityEnum> set = capabilities switch
        {
            IReadOnlySet<CapabilityEnum> s => s,
            _ => capabilities.ToHashSet()
        };

        // Readers keep their old snapshot, and handlers run after the swap, seeing the new set.
        Interlocked.Exchange(ref _caps, set);
        CapabilitiesChanged?.Invoke(this, EventArgs.Empty);
    }

    public void Clear()
    {
        Interlocked.Exchange(ref _caps, new HashSet<CapabilityEnum>());
        CapabilitiesChanged?.Invoke(this, EventArgs.Empty);
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        Clear();
        return ValueTask.CompletedTask;
    }

    public event EventHandler? CapabilitiesChanged;
}
