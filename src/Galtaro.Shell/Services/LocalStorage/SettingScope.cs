using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Services;

/// <summary>
/// Keys of this device's settings that belong to one tenant and user ("tenant|user|prefix+name"),
/// so a setting saved by one sign-in is not read by another.
/// </summary>
public static class SettingScope
{
    /// <summary>Null while no tenant or user is signed in (nothing should be stored then).</summary>
    public static string? Key(IGaltaroClient? client, string prefix, string name)
    {
        var tenant = client?.GaltaroTenant?.TenantKey;
        var user = client?.UserName;
        if (string.IsNullOrEmpty(tenant) || string.IsNullOrEmpty(user))
            return null;
        return $"{tenant}|{user.ToLowerInvariant()}|{prefix}{name}";
    }
}
