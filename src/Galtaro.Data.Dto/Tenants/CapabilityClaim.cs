using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Tenants;

/// <summary>Wire format for the "capability" JWT claim: a comma-separated list of
/// CapabilityEnum names. Names (not print integers) survive a mid-session enum
/// insert — tokens are cached for minutes and the unknown-claim gate only fails OPEN.</summary>
public static class CapabilityClaim
{
    /// <summary>
    /// Writes enum names so Decode can read them back; an empty sequence encodes as an empty
    /// string.
    /// </summary>
    public static string Encode(IEnumerable<CapabilityEnum> capabilities) =>
        string.Join(",", capabilities.Select(c => c.ToString()));

    public static IEnumerable<CapabilityEnum> Decode(string? raw)
    {
        // A null or empty claim yields no capabilities instead of failing.
        if (string.IsNullOrEmpty(raw)) yield break;
        // Parsing is case-sensitive. A numeric part such as "7" is dropped even when 7 is a
        // defined value.
        foreach (var part in raw.Split(',', System.StringSplitOptions.RemoveEmptyEntries | System.StringSplitOptions.TrimEntries))
        {
            // Skip print integers left behind by any token minted before
            // the cutover, and names that are not defined.
            if (!int.TryParse(part, out _) && System.Enum.TryParse<CapabilityEnum>(part, false, out var cap) && System.Enum.IsDefined(cap))
                yield return cap;
        }
    }
}
