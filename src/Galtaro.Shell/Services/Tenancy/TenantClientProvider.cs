using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using RestSharp;
using Galtaro.Api.Client;
using Galtaro.Api.Client.EventArgs;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Services.Tenancy;

/// <summary>
/// The active tenant rides the shared, already-initialized client — no fresh auth round-trip on a tab switch.
/// A linked tenant gets its own client, pooled per session.
/// </summary>
public sealed class TenantClientProvider : ITenantClientProvider
{
    private readonly IGaltaroClient _sharedClient;
    private readonly ITenantSwitchService _tenantSwitch;
    private readonly IServiceProvider _services;

    /// <summary>
    /// Keys are case-insensitive, so "ABC" and "abc" share one pooled client.
    /// </summary>
    private readonly ConcurrentDictionary<string, GaltaroClient> _tenantClients = new(StringComparer.OrdinalIgnoreCase);

    public TenantClientProvider(IGaltaroClient sharedClient, ITenantSwitchService tenantSwitch, IServiceProvider services)
    {
        _sharedClient = sharedClient;
        _tenantSwitch = tenantSwitch;
        _services = services;
    }

    /// <summary>Reads the authoritative <see cref="ITenantSwitchService.ActiveTenant"/>, not a cached key —
    /// otherwise "active" outruns the switch and queries land in the origin database.</summary>
    public bool IsActive(string tenantKey)
    {
        var active = _tenantSwitch.ActiveTenant;
        return active is not null && string.Equals(active.TenantKey, tenantKey, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The pooled client for <paramref name="tenantKey"/>, or <c>null</c> on any failure. A cold tenant
    /// initializes against its own database from the tenant token.
    /// </summary>
    public async Task<IGaltaroClient?> GetAsync(string tenantKey)
    {
        if (string.IsNullOrWhiteSpace(tenantKey))
        {
            return null;
        }

        // Active tenant: reuse the shared client.
        if (IsActive(tenantKey))
        {
            return _sharedClient;
        }

        // The token is checked before a client is pooled, so a tenant with no token never gets a
        // client entry.
        var cached = await _tenantSwitch.GetOrMintTenantTokenAsync(tenantKey).ConfigureAwait(false);
        if (cached is null)
        {
            return null;
        }

        var client = _tenantClients.GetOrAdd(tenantKey, key =>
        {
            var created = new GaltaroClient(_services.GetRequiredService<ILogger<GaltaroClient>>(), _services.GetRequiredService<RestClient>());
            // Refreshed tokens are written back to the cache, so the next GetAsync compares
            // against current tokens and does not re-initialize the client.
            created.TokensRefreshed += (_, e) => _tenantSwitch.UpdateCachedTenantTokens(e.TenantKey, e.AuthResult);
            return created;
        });

        // A client is re-initialized only when its token differs from the cached one, which covers
        // both a brand-new client and a token that was minted again.
        if (!string.Equals(client.AuthToken, cached.Tokens.AuthToken, StringComparison.Ordinal))
        {
            await client.InitializeAsync(cached.Tokens.AuthToken, cached.Tokens.RefreshToken, cached.TenantKey, _sharedClient.UserName).ConfigureAwait(false);
        }

        return client;
    }
}
