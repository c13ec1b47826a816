/*
 * Maps each capability to its admin display bucket. The [CapabilityGroup] attributes on the enum's
 * fields are read by reflection once, at type initialization, into a static dictionary, and later
 * lookups are plain dictionary reads. DisplayName then turns a bucket into its label.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Galtaro.Data.Dto.Tenants.Enums;

public static class CapabilityGroupExtensions
{
    private static readonly IReadOnlyDictionary<CapabilityEnum, CapabilityGroup> Groups = BuildGroups();

    /// <summary>The group tagged on the flag's [CapabilityGroup] attribute;
    /// untagged flags are Features.</summary>
    public static CapabilityGroup GetGroup(this CapabilityEnum capability)
        => Groups.TryGetValue(capability, out var group) ? group : CapabilityGroup.Features;

    /// <summary>Human label for a bucket. Unknown members not covered by the
    /// switch render raw, so nothing silently disappears.</summary>
    public static string DisplayName(this CapabilityGroup group) => group switch
    {
        CapabilityGroup.Industry => "Industry",
        CapabilityGroup.Brand => "Brand",
        CapabilityGroup.PaymentsAndTax => "Payments & Tax",
        CapabilityGroup.Accounting => "Accounting",
        CapabilityGroup.Integrations => "Integrations",
        CapabilityGroup.Features => "Features",
        CapabilityGroup.AdminSupport => "Admin / Support",
        CapabilityGroup.Retired => "Retired",
        _ => group.ToString()
    };

    private static Dictionary<CapabilityEnum, CapabilityGroup> BuildGroups()
    {
        var map = new Dictionary<CapabilityEnum, CapabilityGroup>();
        // Public static fields of an enum type are exactly its declared members. Members without
        // the attribute are skipped and stay out of the map, so GetGroup's fallback applies to
        // them.
        foreach (var field in typeof(CapabilityEnum).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            var attr = field.GetCustomAttribute<CapabilityGroupAttribute>();
            if (attr is null) continue;
            // Indexer assignment rather than Add: if two enum names share one numeric value, the
            // later field's group wins instead of throwing during type initialization.
            if (field.GetValue(null) is CapabilityEnum cap) map[cap] = attr.Group;
        }
        return map;
    }
}
