using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Services.Permissions;

/// <summary>
/// Shell-internal access to the resolved permission set:
///   • Admin sessions get HasPermission(p) == true for everything.
///   • Regular sessions get HasPermission(p) == permissions.Contains(p)
///     and IsAdmin == false.
/// </summary>
public interface IPermissionService {
    /// <summary>The permission set, EXCLUDING the Admin pseudo-key.</summary>
    IReadOnlySet<PermissionEnum> Permissions { get; }

    /// <summary>True when the session has PermissionEnum.Admin.</summary>
    bool IsAdmin { get; }

    /// <summary>
    /// Returns true when the session has <paramref name="permission"/>
    /// directly, or holds Admin (which satisfies everything).
    /// </summary>
    bool HasPermission(PermissionEnum permission);

    /// <summary>Replaces the session state. Pass <c>isAdmin=false</c> and an empty set on logout.</summary>
    /// <param name="permissions">The permissions.</param>
    /// <param name="isAdmin">The isAdmin.</param>
    void Set(IEnumerable<PermissionEnum> permissions, bool isAdmin);

    /// <summary>The entity Id.</summary>
    int EntityId => 0;

    /// <summary>Gets the EntityFileAs.</summary>
    string EntityFileAs => string.Empty;

    /// <summary>True when the active session's entity is currently serving as a support agent (assumed identity). Drives navigation
    /// gating for the per-provider Support Agent view: the agent's own assumed-identity session
    /// shouldn't see the URL just because their personal entity inherits it through the parent chain.</summary>
    bool IsSupportAgent => false;

    /// <summary>Sets the SupportAgent.</summary>
    /// <param name="isSupportAgent">The isSupportAgent.</param>
    void SetSupportAgent(bool isSupportAgent) { }

    /// <summary>Sets the EntityId.</summary>
    /// <param name="entityId">The entityId.</param>
    void SetEntityId(int entityId) { }

    /// <summary>Sets the EntityFileAs.</summary>
    /// <param name="fileAs">The fileAs.</param>
    void SetEntityFileAs(string fileAs) { }

    /// <summary>Resets the session state.</summary>
    void Clear();

    /// <summary>Raised after any Set call or additive upsert.</summary>
    event EventHandler? PermissionsChanged;
}
