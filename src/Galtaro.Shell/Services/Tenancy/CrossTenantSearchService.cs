using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Shell.Services.Tenancy;

/// <summary>Fans out against every linked tenant in parallel and merges the results.</summary>
public sealed class CrossTenantSearchService : ICrossTenantSearchService
{
    /// <summary><c>MaxResults</c> is per tenant before the merge, so a busy set of small tenants can return far
    /// more rows than this in aggregate.</summary>
    private const int MaxResultsPerTenant = 100;

    private readonly ILogger<CrossTenantSearchService> _logger;
    private readonly ITenantSwitchService _tenantSwitch;
    private readonly ITenantClientProvider _clients;

    public CrossTenantSearchService(
        ILogger<CrossTenantSearchService> logger, ITenantSwitchService tenantSwitch, ITenantClientProvider clients)
    {
        _logger = logger;
        _tenantSwitch = tenantSwitch;
        _clients = clients;
    }

    public async Task<IReadOnlyList<CrossTenantSearchResult>> SearchAsync(
        string term,
        CrossTenantSearchConfig config,
        Action<TenantSearchStatus, IReadOnlyList<CrossTenantSearchResult>> onTenantResults,
        CancellationToken ct)
    {
        // Null and whitespace-only terms count as empty, so no tenant is queried and no callback
        // fires.
        term = (term ?? string.Empty).Trim();
        if (term.Length == 0)
        {
            return Array.Empty<CrossTenantSearchResult>();
        }

        var request = BuildRequest(term, config);

        // Fan out against the cached roster of linked tenants.
        var tasks = _tenantSwitch.LinkedTenants
            .ToList()
            .Select(async tenant =>
            {
                try
                {
                    ct.ThrowIfCancellationRequested();

                    var rows = await SearchOneTenantAsync(tenant, request).ConfigureAwait(false);
                    // Each row is stamped with its tenant's key and display name, so rows from
                    // different databases stay distinguishable after the merge.
                    IReadOnlyList<CrossTenantSearchResult> results = rows.Select(e => new CrossTenantSearchResult(e, tenant.TenantKey, tenant.DisplayName)).ToList();

                    // A cancellation that arrives while the request is in flight drops this
                    // tenant's rows before the callback, so the UI never receives results for a
                    // search it abandoned.
                    ct.ThrowIfCancellationRequested();
                    // Runs on whichever thread finished this tenant's request, in completion
                    // order, so the handler must marshal to the UI thread itself and must not
                    // assume any tenant order.
                    onTenantResults?.Invoke(new TenantSearchStatus(tenant.TenantKey, tenant.DisplayName, true), results);
                    return results;
                }
                catch (OperationCanceledException) when (ct.IsCancellationRequested)
                {
                    // Rethrowing makes Task.WhenAll fault, so SearchAsync throws instead of
                    // returning a partial merge.
                    throw;
                } // cancelled — let the whole fan-out unwind
                catch (Exception ex)
                {
                    _logger.LogWarning(ex, "Cross-tenant search failed for {TenantKey}.", tenant.TenantKey);
                    // A failed tenant still reports, with the flag set to false and no rows, so
                    // every linked tenant gets exactly one callback unless the search is
                    // cancelled.
                    onTenantResults?.Invoke(new TenantSearchStatus(tenant.TenantKey, tenant.DisplayName, false), Array.Empty<CrossTenantSearchResult>());
                    return Array.Empty<CrossTenantSearchResult>();
                }
            });

        // Awaits every tenant; one slow tenant delays the merged list, although its faster
        // siblings have already reported.
        var all = await Task.WhenAll(tasks).ConfigureAwait(false);
        return Merge(all.SelectMany(r => r));
    }

    /// <summary>
    /// Presentation-agnostic merge step. Pure, so it can be unit tested without any UI in sight.
    /// </summary>
    public static IReadOnlyList<CrossTenantSearchResult> Merge(IEnumerable<CrossTenantSearchResult> rows) =>
        rows.OrderBy(r => r.Entity.FileAs, StringComparer.CurrentCultureIgnoreCase)
            .ThenBy(r => r.TenantDisplayName, StringComparer.CurrentCultureIgnoreCase)
            .ThenBy(r => r.Entity.Id)
            .ToList();

    private static EntitySearchRequestDto BuildRequest(string term, CrossTenantSearchConfig config)
    {
        var type = EntitySearchTypeEnum.None;
        if (config.SearchById)
        {
            type |= EntitySearchTypeEnum.Id;
        }

        if (config.SearchByName)
        {
            type |= EntitySearchTypeEnum.Name;
        }

        if (config.SearchByContact)
        {
            type |= EntitySearchTypeEnum.Contact;
        }

        if (config.SearchByAddress)
        {
            type |= EntitySearchTypeEnum.Address;
        }

        // With no criteria ticked the search falls back to name, so the request never goes out
        // with an empty search type.
        if (type == EntitySearchTypeEnum.None)
        {
            type = EntitySearchTypeEnum.Name;
        }

        var request = new EntitySearchRequestDto
                       {
                           Filter = term,
                           MaxResults = MaxResultsPerTenant,
                           SearchType = (int)type,
                           IncludeInactive = config.IncludeInactive
                       };
        // Active is pinned to true only when inactive rows are excluded; null leaves it
        // unfiltered, in step with IncludeInactive.
        request.Active = !config.IncludeInactive ? true : null;
        return request;
    }

    /// <summary>
    /// The pooled client for <paramref name="tenant"/>, authenticated into that tenant's database.
    /// Swallow-and-log is the caller's job; a tenant that can't be reached fails its own slice, not the whole
    /// fan-out.
    /// </summary>
    private async Task<List<EntitySearchResultDto>> SearchOneTenantAsync(LinkedTenant tenant, EntitySearchRequestDto request)
    {
        var client = await _clients.GetAsync(tenant.TenantKey).ConfigureAwait(false)
            ?? throw new InvalidOperationException($"No usable token for '{tenant.TenantKey}'.");

        var result = await client.GaltaroTenant.Entity.SearchLightAsync(request).ConfigureAwait(false);
        // A null response counts as zero rows, not as a failure.
        return result ?? new List<EntitySearchResultDto>();
    }
}
