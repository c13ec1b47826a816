using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Tenancy;

public sealed partial class TenantSwitchService
{
    public async ValueTask<bool> SwitchToAsync(
        string tenantKey, int? openEntityId = null, CancellationToken ct = default)
    {
        // Null, empty or whitespace keys throw here, before any lookup, instead of returning
        // false.
        ArgumentException.ThrowIfNullOrWhiteSpace(tenantKey);

        var target = _linkedTenants.FirstOrDefault(t =>
            string.Equals(t.TenantKey, tenantKey, StringComparison.OrdinalIgnoreCase));
        if (target == null)
        {
            _logger.LogWarning("Refusing to switch to {TenantKey}: not in the linked-tenant list.", tenantKey);
            return false;
        }

        // This fast path returns before taking the lock, so it can run concurrently with an
        // in-flight switch.
        if (ActiveTenant != null && string.Equals(ActiveTenant.TenantKey, target.TenantKey, StringComparison.OrdinalIgnoreCase))
        {
            // Already active: nothing to do except jump to the requested entity (if any).
            if (openEntityId is > 0)
                _services.GetService<ICurrentEntityService>()?.RequestGoToEntity(openEntityId.Value);
            return true;
        }

        // Waiting happens before the try, so a cancelled wait throws without releasing a lock it
        // never took.
        await _switchLock.WaitAsync(ct).ConfigureAwait(false);
        var swapTimer = Stopwatch.StartNew();
        var phases = new List<(string Phase, long Ms)>();
        var lastMark = 0L;
        // Records time since the previous mark, not running totals: marks at 40ms and 110ms log as
        // 40ms and 70ms.
        void Mark(string phase)
        {
            var total = swapTimer.ElapsedMilliseconds;
            phases.Add((phase, total - lastMark));
            lastMark = total;
        }
        try
        {
            var previous = ActiveTenant;
            var hub = _services.GetService<IHubService>();
            var cache = _services.GetService<ICacheService>();
            var currentEntity = _services.GetService<ICurrentEntityService>();
            var slowestReset = "(none)";
            long slowestResetMs = -1;
            bool cachedTokenValid;
            int lastEntityId;
            string lastEntityLabel;

            try
            {
                Report($"Signing in to {target.DisplayName}…", true, target.DisplayName);

                // Needed both as a straight re-init fallback and to know this tenant's last-viewed entity.
                _tokenCache.TryGetValue(target.TenantKey, out var result);
                // A cached token is reused only while its auth token is unexpired; otherwise a
                // fresh one is issued and cached.
                cachedTokenValid = result != null && !JwtParser.IsJwtExpired(result.Tokens.AuthToken);
                if (!cachedTokenValid)
                {
                    result = await _client.GaltaroTenant.TenantAccess.IssueTenantTokenAsync(target.TenantKey)
                        .ConfigureAwait(false);
                    _tokenCache[result.TenantKey] = result;
                }
                // The issue call either returns a result or throws into the catch below, so result
                // is set at this point.
                lastEntityId = result!.LastEntityId;
                lastEntityLabel = result.LastEntityLabel;
                Mark(cachedTokenValid ? "tokenCached" : "tokenMint");

                if (hub != null)
                {
                    Report($"Disconnecting real-time updates…", true, target.DisplayName);
                    // The hub is stopped before session reset and client re-init so no live update
                    // from the old tenant lands in the new session.
                    await hub.StopAsync().ConfigureAwait(false);
                    Mark("hubStop");
                }

                Report($"Leaving {previous?.DisplayName ?? "current tenant"}…", true, target.DisplayName);
                foreach (var scoped in _sessionScoped)
                {
                    var sw = Stopwatch.StartNew();
                    // A failing reset is logged and the loop continues, so one service cannot
                    // block the switch; cancellation ends the switch instead.
                    try { await scoped.ResetSessionAsync(ct).ConfigureAwait(false); }
                    catch (OperationCanceledException) when (ct.IsCancellationRequested) { throw; }
                    catch (Exception ex) { _logger.LogError(ex, "Session reset failed for {Service} during tenant switch.", scoped.GetType().Name); }
                    finally
                    {
                        sw.Stop();
                        if (sw.ElapsedMilliseconds > slowestResetMs)
                        {
                            slowestResetMs = sw.ElapsedMilliseconds;
                            slowestReset = scoped.GetType().Name;
                        }
                    }
                }
                Mark("sessionReset");

                // Re-seat the ambient client/token state onto the new tenant.
                await _client.InitializeAsync(
                    authToken: result.Tokens.AuthToken,
                    refreshToken: result.Tokens.RefreshToken,
                    tenantKey: result.TenantKey,
                    userName: _client.UserName).ConfigureAwait(false);
                Mark("clientInit");

                // Bring the shell's permission/license gates into agreement with the freshly-seated
                // token's own claims, so the sidebar doesn't stay locked to the old tenant's permissions.
                _services.GetService<IGaltaroAuthenticationService>()?.HydrateSessionGates(result.Tokens.AuthToken);
                Mark("hydrateGates");
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Tenant switch to {TenantKey} failed after {Total}ms ({Breakdown}); staying on {Previous}.",
                    target.TenantKey, swapTimer.ElapsedMilliseconds, FormatMarks(phases), previous?.TenantKey ?? "(none)");
                // A failure here returns with ActiveTenant and the cards unchanged. Once the token
                // is in hand the hub may be stopped and sessions reset, and once the sessions are
                // reset the client may be re-seated, so those are put back on the previous tenant.
                if (previous != null && phases.Count > 0)
                {
                    try
                    {
                        if (phases.Exists(p => p.Phase == "sessionReset")
                            && await GetOrMintTenantTokenAsync(previous.TenantKey).ConfigureAwait(false) is { } back)
                        {
                            await _client.InitializeAsync(back.Tokens.AuthToken, back.Tokens.RefreshToken,
                                back.TenantKey, _client.UserName).ConfigureAwait(false);
                            _services.GetService<IGaltaroAuthenticationService>()?.HydrateSessionGates(back.Tokens.AuthToken);
                        }
                        StartWarmup(cache, hub, currentEntity, previous.LastEntityId.GetValueOrDefault(), previous.DisplayName);
                    }
                    catch (Exception restoreEx)
                    {
                        _logger.LogError(restoreEx, "Restoring {Previous} after the failed switch failed.", previous.TenantKey);
                    }
                }
                Report("Switch failed.", false, null);
                return false;
            }

            // Decide which entity this activation should open, in priority order:
            //   1. An explicitly supplied target (a notification tap).
            //   2. With a still-valid cached token, the target card's own remembered entity.
            //   3. The last entity returned with the freshly-minted token.
            //   4. Otherwise whatever the target card holds, if anything.
            int? seedId;
            string seedLabel;
            if (openEntityId is > 0)  // a notification tap always wins
            {
                seedId = openEntityId;
                seedLabel = target.LastEntityId == openEntityId ? target.LastEntityLabel : null;
            }
            else if (cachedTokenValid && target.LastEntityId is > 0)
            {
                seedId = target.LastEntityId;
                seedLabel = target.LastEntityLabel;
            }
            else if (lastEntityId > 0)
            {
                seedId = lastEntityId;
                seedLabel = lastEntityLabel;
            }
            else
            {
                seedId = target.LastEntityId;
                seedLabel = target.LastEntityLabel;
            }

            // Warmup starts before the swap is published, so handlers of ActiveTenantChanged may
            // run while caches are still loading.
            StartWarmup(cache, hub, currentEntity, seedId.GetValueOrDefault(), target.DisplayName);

            var switchedTarget = target with
            {
                LastActiveUtc = DateTimeOffset.UtcNow,
                LastEntityId = seedId,
                LastEntityLabel = seedLabel,
            };
            var currentIndex = _linkedTenants.FindIndex(t =>
                string.Equals(t.TenantKey, target.TenantKey, StringComparison.OrdinalIgnoreCase));
            // A key missing from the list still becomes active; only the card update is skipped.
            if (currentIndex >= 0)
                _linkedTenants[currentIndex] = switchedTarget;

            if (previous != null)
            {
                // Capture what the operator was seeing in the outgoing tenant, so a later switch
                // back to it resumes from there.
                var viewedEntity = _lastViewedEntity;
                // The snapshot came from the outgoing tenant, so it is written to the previous
                // card before being cleared.
                if (viewedEntity is { Id: > 0 })
                {
                    var prevIndex = _linkedTenants.FindIndex(t =>
                        string.Equals(t.TenantKey, previous.TenantKey, StringComparison.OrdinalIgnoreCase));
                    if (prevIndex >= 0)
                    {
                        _linkedTenants[prevIndex] = _linkedTenants[prevIndex] with
                        {
                            LastEntityId = viewedEntity.Id,
                            LastEntityLabel = string.IsNullOrWhiteSpace(viewedEntity.FileAs)
                                ? _linkedTenants[prevIndex].LastEntityLabel
                                : viewedEntity.FileAs,
                            LastActiveUtc = DateTimeOffset.UtcNow,
                        };
                    }
                }
            }

            // Consume the snapshot so a later switch can't re-pick the outgoing tenant's entity.
            _lastViewedEntity = null;

            ActiveTenant = switchedTarget;
            Mark("bookkeeping");
            _logger.LogInformation("Active tenant switched {Previous} -> {Current}.",
                previous?.TenantKey ?? "(none)", ActiveTenant.TenantKey);
            Report(string.Empty, false, ActiveTenant.DisplayName);
            // Raised while the lock is held; a handler that calls SwitchToAsync for a different
            // tenant would wait on itself.
            ActiveTenantChanged?.Invoke(this, new TenantSwitchedEventArgs(previous, ActiveTenant));
            Mark("raiseChanged");

            swapTimer.Stop();
            _logger.LogInformation(
                "[swap-timing] {Previous} -> {Current}: total={Total}ms | {Breakdown} | slowestReset={SlowestReset}({SlowestResetMs}ms)",
                previous?.TenantKey ?? "(none)", ActiveTenant.TenantKey,
                swapTimer.ElapsedMilliseconds,
                FormatMarks(phases),
                slowestReset, slowestResetMs);

            return true;
        }
        finally
        {
            // Clears the busy flag on paths that left it set, such as a cancelled session reset
            // throwing past the catch.
            if (IsSwitching)
                Report(string.Empty, false, null);
            _switchLock.Release();
        }
    }
}
