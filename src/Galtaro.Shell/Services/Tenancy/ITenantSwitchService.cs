/*
 * Defines two read-only event payloads for tenant switching: one pairs the tenant left with the
 * tenant entered, and the other carries a status message, a switching flag and an optional tenant
 * name.
 */
using System;
using System.Security.Claims;

namespace Galtaro.Shell.Services.Tenancy;

/// <summary>Raised when <see cref="ITenantSwitchService.ActiveTenant"/> changes.</summary>
public sealed class TenantSwitchedEventArgs : EventArgs
{
    public TenantSwitchedEventArgs(LinkedTenant previous, LinkedTenant current)
    {
        Previous = previous;
        Current = current;
    }

    public LinkedTenant Previous { get; }

    public LinkedTenant Current { get; }
}

/// <summary>Coarse progress hint for the busy indicator.</summary>
public sealed class TenantSwitchProgressEventArgs(string status, bool isSwitching, string? tenantName = null) : EventArgs
{
    public string Status { get; } = status;

    public bool IsSwitching { get; } = isSwitching;

    /// <summary>
    /// Null whenever the caller leaves out the third constructor argument, because it defaults to
    /// null.
    /// </summary>
    public string? TenantName { get; } = tenantName;
}
