using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Services.Links;

/// <summary>The tenant context an in-app link opens in, with impersonation when needed.</summary>
public interface IInAppLinkContext
{
    InAppLinkTenant LinkTenant { get; }

    /// <summary>
    /// Null when no impersonation is needed for the link's tenant.
    /// </summary>
    string? ImpersonationTargetName { get; }

    /// <summary>
    /// False reports that the link was not opened.
    /// </summary>
    Task<bool> ImpersonateAndOpenAsync(InAppLink link);
}
