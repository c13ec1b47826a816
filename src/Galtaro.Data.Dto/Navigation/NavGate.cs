namespace Galtaro.Data.Dto.Navigation
{
    using System;
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Security;
    using Galtaro.Data.Dto.Tenants.Enums;

    /// <summary>
    /// The conditions a navigation control must meet before it is shown.
    /// </summary>
    public sealed record NavGate(
        CapabilityEnum? Capability = null,
        PermissionEnum? Permission = null,
        bool RequireAdmin = false,
        bool ExplicitPermission = false,
        EntityTagGroupEnum? TagGroup = null,
        Func<NavGateContext, bool> Predicate = null,
        bool RequireSupportAgent = false,
        CapabilityEnum[] AnyCapability = null,
        CapabilityEnum? WithoutCapability = null);
}
