using System.Collections.Concurrent;
using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Security;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Tenancy;

// The fast tenant switch: one service that flips the activated tenant under an already-signed-in
// operator using the pre-minted cross-tenant tokens, resetting the shell's per-login state and
// warming the new tenant off the critical path.
public sealed partial class TenantSwitchService : ITenantSwitchService
{
    private readonly ILogger<TenantSwitchService> _logger;
    private readonly IGaltaroClient _client;
    private readonly IEnumerable<ISessionScoped> _sessionScoped;
    private readonly IServiceProvider _services;

    /// <summary>
    /// Serialises switches so only one can re-seat the client and reset session state at a time; it
    /// is released in the finally of SwitchToAsync, including on failure.
    /// </summary>
    private readonly SemaphoreSlim _switchLock = new(1, 1);
    private List<LinkedTenant> _linkedTenants = new();
    /// <summary>
    /// Keyed by the tenant key the server echoes back, case-insensitively, so a lookup by the
    /// linked-list key finds it whatever its casing.
    /// </summary>
    private readonly ConcurrentDictionary<string, TenantTokenResultDto> _tokenCache
        = new(StringComparer.OrdinalIgnoreCase);

    // Last entity the operator was viewing, taken off ICurrentEntityService each time it changes.
    private CurrentEntityDto _lastViewedEntity;
    /// <summary>
    /// Set only once a current-entity service was actually resolved, so a later load retries the
    /// subscription when the first attempt found none.
    /// </summary>
    private bool _entityHookInstalled;

    public TenantSwitchService(
        ILogger<TenantSwitchService> logger,
        IGaltaroClient client,
        IEnumerable<ISessionScoped> sessionScoped,
        IServiceProvider services)
    {
        _logger = logger;
        _client = client;
        _sessionScoped = sessionScoped;
        _services = services;
    }

    public LinkedTenant ActiveTenant { get; private set; }

    public IReadOnlyList<LinkedTenant> LinkedTenants => _linkedTenants;

    public event EventHandler<TenantSwitchedEventArgs> ActiveTenantChanged;
    public event EventHandler<TenantSwitchProgressEventArgs> SwitchProgressChanged;
    public event EventHandler LinkedTenantsUpdated;
    public bool IsSwitching { get; private set; }

    /// <summary>
    /// Any handler that throws propagates into the caller, since the event is raised inline.
    /// </summary>
    private void Report(string status, bool isSwitching, string tenantName = null)
    {
        IsSwitching = isSwitching;
        SwitchProgressChanged?.Invoke(this, new TenantSwitchProgressEventArgs(status, isSwitching, tenantName));
    }

    // Seed the new tenant's live caches and reconnect the operator's real-time channel + open
    // entities on the new tenant, off the critical path. Entirely best-effort.
    private void StartWarmup(
        ICacheService cache, IHubService hub, ICurrentEntityService currentEntity,
        int lastEntityId, string tenantName)
    {
        // Fire-and-forget: the switch returns without awaiting this, and every exception is caught
        // inside so none escapes as an unobserved task fault.
        _ = Task.Run(async () =>
        {
            var overall = Stopwatch.StartNew();
            var marks = new List<(string Phase, long Ms)>();

            // Records each phase's duration even when its task faults, so the failure log still
            // shows how far each phase got.
            async Task Timed(string phase, Task work)
            {
                var sw = Stopwatch.StartNew();
                try { await work.ConfigureAwait(false); }
                finally { sw.Stop(); lock (marks) { marks.Add((phase, sw.ElapsedMilliseconds)); } }
            }

            try
            {
                var work = new List<Task>();
                if (cache != null) work.Add(Timed("cacheSeed", cache.SeedAsync().AsTask()));
                if (hub != null) work.Add(Timed("hubConnect", hub.EnsureConnectedAsync()));
                // Zero or a negative id means no entity to reopen, so the open-entity phase is
                // skipped rather than asked to load one.
                if (currentEntity != null && lastEntityId > 0)
                    work.Add(Timed("openEntity", currentEntity.SetCurrentEntityAsync(lastEntityId).AsTask()));

                // Any one failed phase faults the whole wait, which routes to the error log while
                // the other phases still run to completion.
                await Task.WhenAll(work).ConfigureAwait(false);

                // Emitted even on the success path, so the swap's timing is always findable in the log.
                overall.Stop();
                _logger.LogInformation(
                    "[swap-timing] warmup {Tenant}: total={Total}ms (concurrent) | {Breakdown}",
                    tenantName, overall.ElapsedMilliseconds, FormatMarks(marks));
            }
            catch (Exception ex)
            {
                overall.Stop();
                _logger.LogError(ex,
                    "Warmup failed for {Tenant} after {Total}ms ({Breakdown}); the session is still usable.",
                    tenantName, overall.ElapsedMilliseconds, FormatMarks(marks));
            }
        });
    }

    private static string FormatMarks(List<(string Phase, long Ms)> marks)
    {
        lock (marks)
        {
            // Slowest phase first, e.g. "hubConnect=420ms cacheSeed=150ms openEntity=90ms".
            return marks.Count == 0
                ? "(no phases recorded)"
                : string.Join(" ", marks.OrderByDescending(m => m.Ms).Select(m => $"{m.Phase}={m.Ms}ms"));
        }
    }

    // Keeps the active tenant's sidebar card current with what the operator is looking at.
    // Replaces the card in a copied list rather than mutating the bound list, so the sidebar
    // refresh reads one consistent snapshot.
    private void StampActiveTenantCard(CurrentEntityDto viewed)
    {
        // A switch rewrites the cards itself; stamping mid-switch could write the outgoing
        // tenant's entity onto the wrong card.
        if (IsSwitching) return;
        var active = ActiveTenant;
        if (active == null) return;
        var index = _linkedTenants.FindIndex(t =>
            string.Equals(t.TenantKey, active.TenantKey, StringComparison.OrdinalIgnoreCase));
        if (index < 0) return;

        // A blank display name keeps the card's existing label instead of clearing it.
        var label = string.IsNullOrWhiteSpace(viewed.FileAs) ? _linkedTenants[index].LastEntityLabel : viewed.FileAs;
        // No change means no event, so repeated notifications for the same entity don't trigger
        // sidebar refreshes.
        if (_linkedTenants[index].LastEntityId == viewed.Id
            && _linkedTenants[index].LastEntityLabel == label)
            return;

        var updated = new List<LinkedTenant>(_linkedTenants);
        updated[index] = updated[index] with
        {
            LastEntityId = viewed.Id,
            LastEntityLabel = label,
            LastActiveUtc = DateTimeOffset.UtcNow,
        };
        _linkedTenants = updated;
        ActiveTenant = updated[index];
        LinkedTenantsUpdated?.Invoke(this, EventArgs.Empty);
    }

    public async ValueTask LoadLinkedTenantsAsync(CancellationToken ct = default)
    {
        // Subscribe once, on the first load, so the active tenant's card tracks what the
        // operator is viewing for the rest of the session.
        if (!_entityHookInstalled)
        {
            var currentEntity = _services.GetService<ICurrentEntityService>();
            if (currentEntity != null)
            {
                // Handler stays attached for the service's lifetime; the flag below keeps repeated
                // loads from attaching it twice.
                currentEntity.CurrentEntityChanged += (_, viewed) =>
                {
                    // Ignore placeholder entities (Id 0) - never overwrite a real viewed entity with one.
                    if (viewed == null || viewed.Id <= 0) return;
                    _lastViewedEntity = viewed;
                    StampActiveTenantCard(viewed);
                };
                _entityHookInstalled = true;
            }
        }

        try
        {
            var results = await _client.GaltaroTenant.TenantAccess.GetLinkedTenantsAsync().ConfigureAwait(false);

            // Replacing the list drops any remembered last-entity data on the cards; a blank
            // tenant name falls back to the key.
            _linkedTenants = results.Select(r => new LinkedTenant
            {
                TenantKey = r.TenantKey,
                DisplayName = string.IsNullOrWhiteSpace(r.TenantName) ? r.TenantKey : r.TenantName,
                TenantUserId = r.TenantUserId,
                TenantId = r.TenantId,
                AvatarPath = r.AvatarPath,
                AvatarColor = r.AvatarColor,
            }).ToList();

            var current = results.FirstOrDefault(r => r.IsCurrent);
            // If no result is flagged current, the previous ActiveTenant is kept as is, even if it
            // is no longer in the list.
            if (current != null)
            {
                ActiveTenant = _linkedTenants.FirstOrDefault(t =>
                    string.Equals(t.TenantKey, current.TenantKey, StringComparison.OrdinalIgnoreCase));
            }

            _logger.LogInformation("Loaded {Count} linked tenant(s).", _linkedTenants.Count);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to load linked tenants.");
            // On failure the list is empty, so every switch attempt is refused until a load
            // succeeds.
            _linkedTenants = new();
        }
    }

    // Warms each linked tenant's cross-tenant tokens so a later switch is cache-instant, and
    // captures each tenant's own last-viewed entity off the same response (no extra request).
    // A failed tenant is only logged and skipped.
    public async ValueTask WarmLinkedTenantTokensAsync()
    {
        var keys = _linkedTenants.Select(t => t.TenantKey).ToList();
        if (keys.Count == 0) return;

        // All tenants are requested concurrently; the try/catch per key keeps one failure from
        // faulting the whole batch.
        var results = await Task.WhenAll(keys.Select(async key =>
        {
            try
            {
                var result = await _client.GaltaroTenant.TenantAccess.IssueTenantTokenAsync(key)
                    .ConfigureAwait(false);
                _tokenCache[result.TenantKey] = result;
                return result;
            }
            catch (Exception ex)
            {
                _logger.LogWarning(ex, "Token warm-up failed for {TenantKey}.", key);
                return null;
            }
        })).ConfigureAwait(false);

        var captured = false;
        foreach (var result in results)
        {
            // Results with no remembered entity are skipped so a card's existing last entity is
            // never cleared.
            if (result is null || result.LastEntityId <= 0) continue;
            var index = _linkedTenants.FindIndex(t =>
                string.Equals(t.TenantKey, result.TenantKey, StringComparison.OrdinalIgnoreCase));
            if (index < 0) continue;
            // Mutates the list in place, unlike the stamping path, which swaps in a copy.
            _linkedTenants[index] = _linkedTenants[index] with
            {
                LastEntityId = result.LastEntityId,
                LastEntityLabel = result.LastEntityLabel ?? _linkedTenants[index].LastEntityLabel,
            };
            captured = true;
        }

        _logger.LogInformation("Warmed tenant tokens for {Succeeded}/{Total} linked tenant(s).",
            results.Count(r => r is not null), keys.Count);

        if (captured)
            LinkedTenantsUpdated?.Invoke(this, EventArgs.Empty);
    }

    // Returns a currently-valid tenant token result for a tenant, minting (and caching) a fresh
    // one on demand if the cached copy is missing or expired.
    public async ValueTask<TenantTokenResultDto> GetOrMintTenantTokenAsync(string tenantKey)
    {
        // Null, empty or whitespace keys yield null instead of an exception.
        if (string.IsNullOrWhiteSpace(tenantKey)) return null;

        if (_tokenCache.TryGetValue(tenantKey, out var cached))
        {
            // An expired cached entry is not removed; it is overwritten by the freshly issued
            // token below.
            if (!JwtParser.IsJwtExpired(cached.Tokens.AuthToken))
                return cached;
        }

        try
        {
            var result = await _client.GaltaroTenant.TenantAccess.IssueTenantTokenAsync(tenantKey)
                .ConfigureAwait(false);
            _tokenCache[result.TenantKey] = result;
            return result;
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Token mint failed for {TenantKey}.", tenantKey);
            // Callers get null on a failed issue, as they do for a blank key.
            return null;
        }
    }

    // Keeps a cached tenant token's own .Tokens current after a login / token refresh, so a
    // later lookup sees the up-to-date tokens rather than whatever was stashed when this entry
    // was last warmed.
    public void UpdateCachedTenantTokens(string tenantKey, AuthResultDto tokens)
    {
        // Only existing entries are updated; the object is shared with the cache, so readers
        // holding it see the new tokens.
        if (_tokenCache.TryGetValue(tenantKey, out var cached))
            cached.Tokens = tokens;
    }
}
