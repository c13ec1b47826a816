using System.Threading.Tasks;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Services.Links;

/// <summary>
/// Identity of the tenant behind an in-app link, for the cross-tenant "open in
/// another tenant" handling.
/// </summary>
public sealed record InAppLinkTenant(int TenantId, string TenantName);
