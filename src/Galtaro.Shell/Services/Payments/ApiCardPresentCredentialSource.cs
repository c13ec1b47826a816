/*
 * Fetches card-present credentials per company through the API client and keeps usable ones in a
 * thread-safe dictionary for the session. A null response, unusable credentials or any exception
 * yield null without caching, so each later call for that company retries the API. Failures are
 * logged as warnings instead of being thrown.
 */
using System.Collections.Concurrent;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Payments;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Payments;

/// <summary>
/// Loads the company's card-present credentials through the API client.
/// Usable credentials are cached per company for the client session.
/// </summary>
public sealed class ApiCardPresentCredentialSource : ICardPresentCredentialSource, ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<ApiCardPresentCredentialSource> _logger;
    private readonly ConcurrentDictionary<int, CardPresentCredentials> _cache = new();

    public ApiCardPresentCredentialSource(IGaltaroClient client, ILogger<ApiCardPresentCredentialSource> logger)
    {
        _client = client;
        _logger = logger;
    }

    public async Task<CardPresentCredentials?> GetAsync(int companyId, CancellationToken ct = default)
    {
        // Two callers can miss the cache at once and both fetch. The later write to the dictionary
        // wins.
        if (_cache.TryGetValue(companyId, out var cached))
        {
            return cached;
        }

        try
        {
            CardPresentCredentialsDto? dto = await _client.GaltaroTenant.Payment.GetCardPresentCredentialsAsync(companyId);
            if (dto is null)
            {
                return null;
            }
            var credentials = new CardPresentCredentials
            {
                ApiKey = dto.ApiKey,
                ApplicationIdentifier = dto.ApplicationIdentifier,
                UseTestEnvironment = dto.UseTestEnvironment
            };
            // Credentials with a blank ApiKey or ApplicationIdentifier are treated like no
            // credentials. They are returned as null and not cached.
            if (!credentials.IsUsable)
            {
                return null;
            }
            _cache[companyId] = credentials;
            return credentials;
        }
        catch (Exception exception)
        {
            // Swallowed deliberately: any failure is logged and reported as null.
            _logger.LogWarning(exception, "Could not read card-present credentials for company {CompanyId}.", companyId);
            return null;
        }
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // Drops every company's credentials, so each company is fetched again on its next lookup.
        _cache.Clear();
        return ValueTask.CompletedTask;
    }
}
