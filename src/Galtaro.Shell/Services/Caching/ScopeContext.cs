/*
 * Immutable pair of an optional tenant key and user name.
 */
using System.Security.Claims;

namespace Galtaro.Shell.Services.Caching;

public sealed record ScopeContext(string? TenantKey, string? UserName)
{

}
