/*
 * Keeps the session's role names in a case-insensitive set, replaces the whole set on Set or
 * Clear, and raises RolesChanged after each replacement.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Roles;

/// <summary>
/// Holds the current session's role membership. Cleared when the
/// session is reset.
/// </summary>
public sealed class RoleService : IRoleService, ISessionScoped {
    IReadOnlySet<string> _roles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

    /// <inheritdoc/>
    public IReadOnlySet<string> Roles => _roles;

    /// <inheritdoc/>
    public bool HasRole(string role) => _roles.Contains(role);

    /// <inheritdoc/>
    public bool IsAdmin => _roles.Contains("Admin");

    /// <inheritdoc/>
    public void Set(IEnumerable<string> roles) {
        // Names that differ only by case collapse into one entry. Set copies the sequence, so
        // later changes to the caller's collection do not show up here.
        var newSet = new HashSet<string>(roles, StringComparer.OrdinalIgnoreCase);
        Interlocked.Exchange(ref _roles, newSet);
        RolesChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public void Clear() {
        Interlocked.Exchange(ref _roles, new HashSet<string>(StringComparer.OrdinalIgnoreCase));
        RolesChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <inheritdoc/>
    public event EventHandler? RolesChanged;

    /// <inheritdoc/>
    public ValueTask ResetSessionAsync(CancellationToken ct = default) {
        Clear();
        return ValueTask.CompletedTask;
    }
}
