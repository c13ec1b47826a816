/*
 * Stores the session's permissions, admin and support-agent flags, entity id and entity name, and
 * raises PermissionsChanged after every setter, Clear and session reset. Readers get the current
 * set reference, and writers swap in a whole new set rather than editing the old one.
 * HasPermission returns true for any permission while the admin flag is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Permissions;

/// <summary>
/// Holds the active session's resolved permission set.
/// </summary>
public sealed class PermissionService : IPermissionService, ISessionScoped {
    IReadOnlySet<PermissionEnum> _perms = new HashSet<PermissionEnum>();
    volatile bool _isAdmin;
    volatile bool _isSupportAgent;
    volatile int _entityId;
    volatile string _entityFileAs = string.Empty;

    /// <inheritdoc/>
    public IReadOnlySet<PermissionEnum> Permissions => _perms;

    /// <inheritdoc/>
    public bool IsAdmin => _isAdmin;

    /// <inheritdoc/>
    public int EntityId => _entityId;

    /// <inheritdoc/>
    public string EntityFileAs => _entityFileAs;

    /// <inheritdoc/>
    public bool IsSupportAgent => _isSupportAgent;

    /// <inheritdoc/>
    public bool HasPermission(PermissionEnum permission) => _isAdmin || _perms.Contains(permission);

    /// <inheritdoc/>
    public void SetSupportAgent(bool isSupportAgent) {
        _isSupportAgent = isSupportAgent;
        PermissionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public void Set(IEnumerable<PermissionEnum> permissions, bool isAdmin) {
        // An argument that is already an IReadOnlySet is stored as given, not copied; any other
        // sequence is materialized with ToHashSet.
        var sessionPermissions = permissions as IReadOnlySet<PermissionEnum> ?? permissions.ToHashSet();
        // Exchange replaces the set reference in one atomic step, so a reader sees either the old
        // set or the new one, never a mix.
        Interlocked.Exchange(ref _perms, sessionPermissions);
        _isAdmin = isAdmin;
        PermissionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public void SetEntityId(int entityId) {
        _entityId = entityId;
        PermissionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public void SetEntityFileAs(string fileAs) {
        // A null name is stored as an empty string, so EntityFileAs never returns null.
        _entityFileAs = fileAs ?? string.Empty;
        PermissionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public void Clear() {
        Interlocked.Exchange(ref _perms, new HashSet<PermissionEnum>());
        _isAdmin = false;
        _isSupportAgent = false;
        _entityId = 0;
        _entityFileAs = string.Empty;
        PermissionsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public event EventHandler? PermissionsChanged;

    /// <inheritdoc/>
    public ValueTask ResetSessionAsync(CancellationToken ct = default) {
        Clear();
        return ValueTask.CompletedTask;
    }
}
