/*
 * Lists the registered controls that show content and sit under one of three navigation markers,
 * filtered by the session's client-side gates. Each public getter calls CollectFor with its
 * marker. CollectFor builds a gate context from the capability and permission services, then scans
 * the control registry and uses FindNavRoot to walk each control's parent chain up to a marker.
 */
using System.Collections.Generic;
using System.Linq;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Models;
using Galtaro.Shell.Services.Capabilities;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Services.Navigation;

/// <summary>
/// Collects ControlKeyIds of every registered navigation leaf, gated by the
/// session's client-side tenant + permission state. Walks up ParentKey until
/// it hits an inner marker (nav.main / nav.entity / nav.settings); leaves
/// with Content=null are not retainable as Content values and are skipped.
/// </summary>
public sealed class NavigationCandidateResolver : INavigationCandidateResolver {
    /// <inheritdoc/>
    public ControlKeyId[] GetMainCandidates() => CollectFor((ControlKeyId)"nav.main");

    /// <inheritdoc/>
    public ControlKeyId[] GetMaintenanceCandidates() => CollectFor((ControlKeyId)"nav.settings");

    /// <inheritdoc/>
    public ControlKeyId[] GetEntityCandidates() => CollectFor((ControlKeyId)"nav.entity");
    private readonly IControlRegistry _registry;
    private readonly INavigationGateRegistry _gates;
    private readonly ICapabilityService _capabilities;
    private readonly IPermissionService _permissions;

    public NavigationCandidateResolver(IControlRegistry registry,
        INavigationGateRegistry gates,
        ICapabilityService capabilities,
        IPermissionService permissions) {
        _registry = registry;
        _gates = gates;
        _capabilities = capabilities;
        _permissions = permissions;
    }

    /// <summary>
    /// Keeps a control only if it has content, its walk ends at navRoot and its gate passes. The
    /// result follows the registry's enumeration order, and an empty array comes back when nothing
    /// qualifies. The context is rebuilt on every call, so each result reflects the current
    /// permission state.
    /// </summary>
    ControlKeyId[] CollectFor(ControlKeyId navRoot) {
        var mask = BuildClientContext();
        var list = new List<ControlKeyId>();

        foreach (var def in _registry.All) {
            if (!HasContent(def)) continue;
            if (FindNavRoot(def) != navRoot) continue;
            if (!GateEvaluator.PassesClientGates(_gates.GetGate(def.Key), mask)) continue;

            list.Add(def.Key);
        }

        return list.ToArray();
    }

    /// <summary>
    /// Copies capabilities and permissions into new hash sets. The fourth and fifth arguments are
    /// left null, so only client-side values reach the gate check.
    /// </summary>
    NavGateContext BuildClientContext() {
        var caps = _capabilities.Capabilities.ToHashSet();
        var perms = _permissions.Permissions.ToHashSet();
        var isAdmin = _permissions.IsAdmin;
        var isSupportAgent = _permissions.IsSupportAgent;
        return new NavGateContext(
            caps,
            perms,
            isAdmin,
            (HashSet<int>?)null,
            (bool?)null,
            isSupportAgent);
    }

    /// <summary>
    /// Example: a leaf whose parent is a content-less group, whose own parent is nav.main, yields
    /// nav.main. If the group had its own content, or a parent were missing from the registry, the
    /// walk would return the default key instead.
    /// </summary>
    ControlKeyId FindNavRoot(Galtaro.Shell.Models.ControlDefinition def) {
        var cur = def.ParentKey;
        while (cur is { } parent) {
            if (parent == (ControlKeyId)"nav.main") return (ControlKeyId)"nav.main";
            if (parent == (ControlKeyId)"nav.entity") return (ControlKeyId)"nav.entity";
            if (parent == (ControlKeyId)"nav.settings") return (ControlKeyId)"nav.settings";
            if (!_registry.TryGet(parent, out var ancestor)) return default;
            if (HasContent(ancestor)) return default;        // real container → not a *leaf* under an inner marker
            cur = ancestor.ParentKey;
        }
        return default;
    }

    static bool HasContent(Galtaro.Shell.Models.ControlDefinition def) => def.CreateContent is not null;
}
