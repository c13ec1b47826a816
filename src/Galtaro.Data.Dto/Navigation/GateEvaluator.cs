/*
 * Decides whether a NavGate admits a navigation entry for a NavGateContext in two separate checks.
 * The client check covers capabilities, permissions and the admin and support-agent flags. The
 * server check covers entity tag groups and a custom predicate. A null gate passes both checks,
 * and every condition a gate sets must hold.
 */
using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Data.Dto.Navigation;

public static class GateEvaluator
{
    public static bool PassesClientGates(NavGate? gate, NavGateContext ctx)
    {
        if (gate is null)
            return true;

        if (gate.Capability is { } cap && !ctx.TenantCapabilities.Contains(cap))
            return false;

        if (gate.AnyCapability is { Length: > 0 } anyCapabilities && !anyCapabilities.Any(ctx.TenantCapabilities.Contains))
            return false;

        if (gate.WithoutCapability is { } withoutCap && ctx.TenantCapabilities.Contains(withoutCap))
            return false;

        // Admins skip the permission check unless ExplicitPermission is true; for example, an
        // admin lacking the permission passes when that flag is false.
        if (gate.Permission is { } perm &&
            !(ctx.IsAdmin && !gate.ExplicitPermission) &&
            !ctx.Permissions.Contains(perm))
            return false;

        if (gate.RequireAdmin && !ctx.IsAdmin)
            return false;

        if (gate.RequireSupportAgent && !ctx.IsSupportAgent)
            return false;

        return true;
    }

    public static bool PassesServerGates(NavGate? gate, NavGateContext ctx)
    {
        if (gate is null)
            return true;

        if (gate.TagGroup is { } entityTagGroup && (ctx.EntityTagGroupIds == null || !ctx.EntityTagGroupIds.Contains((int)entityTagGroup)))
            return false;

        if (gate.Predicate is not null && !gate.Predicate(ctx))
            return false;

        return true;
    }
}
