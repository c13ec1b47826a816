using System;

namespace Galtaro.Data.Dto.Tenants.Enums;

/// <summary>Buckets a capability on the CapabilityEnum source of truth for
/// admin display. Untagged flags fall into Features.</summary>
[AttributeUsage(AttributeTargets.Field)]
public sealed class CapabilityGroupAttribute : Attribute
{
    /// <summary>
    /// Read by reflection in BuildGroups. AllowMultiple defaults to false, so each field gets at
    /// most one group.
    /// </summary>
    public CapabilityGroupAttribute(CapabilityGroup group)
    {
        Group = group;
    }

    public CapabilityGroup Group { get; }
}
