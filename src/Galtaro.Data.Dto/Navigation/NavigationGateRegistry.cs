namespace Galtaro.Data.Dto.Navigation
{
    using System;
    using System.Collections.Generic;
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Security;
    using Galtaro.Data.Dto.Tenants.Enums;

    /// <summary>
    /// Builds the navigation gate table, one gate per control key.
    /// </summary>
    public sealed class NavigationGateRegistry : INavigationGateRegistry
    {
        /// <summary>
        /// Ordinal and case-sensitive, so "Accounting" and "accounting" are different keys here.
        /// </summary>
        private readonly Dictionary<string, NavGate> _gates = new Dictionary<string, NavGate>(StringComparer.Ordinal);

        /// <summary>
        /// Registers the same gate against several keys. Throws on a duplicate key: that would mean
        /// two features are fighting over one control key.
        /// </summary>
        public INavigationGateRegistry Gate(
            string[] keys,
            CapabilityEnum? capability = null,
            PermissionEnum? permission = null,
            bool requireAdmin = false,
            bool explicitPermission = false,
            EntityTagGroupEnum? tagGroup = null,
            Func<NavGateContext, bool> predicate = null,
            bool requireSupportAgent = false,
            CapabilityEnum[] anyCapability = null,
            CapabilityEnum? withoutCapability = null)
        {
            var gate = new NavGate(
                Capability: capability,
                Permission: permission,
                RequireAdmin: requireAdmin,
                ExplicitPermission: explicitPermission,
                TagGroup: tagGroup,
                Predicate: predicate,
                RequireSupportAgent: requireSupportAgent,
                AnyCapability: anyCapability,
                WithoutCapability: withoutCapability);

            // One NavGate instance is shared by every key in the call. A null key makes TryAdd
            // throw ArgumentNullException, and a null array fails in foreach.
            foreach (var key in keys)
            {
                // The check is not atomic across the array. Keys before the duplicate stay
                // registered when the exception is thrown.
                if (!_gates.TryAdd(key, gate))
                {
                    throw new InvalidOperationException($"Duplicate gate registration for control key '{key}'.");
                }
            }

            // Returns the registry so Gate calls can be chained.
            return this;
        }

        /// <summary>
        /// Returns null for an empty key or a key that has no registered gate.
        /// </summary>
        public NavGate GetGate(ControlKeyId key) => key.IsEmpty ? null : this._gates.TryGetValue(key.Value, out var gate) ? gate : null;
    }
}
