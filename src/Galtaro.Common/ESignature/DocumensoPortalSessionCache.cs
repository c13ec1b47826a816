using System.Collections.Concurrent;

namespace Galtaro.Common.ESignature;

/// <summary>
/// Holds one <b>logged-in Documenso document-portal session</b> per <b>tenant</b>,
/// singleflighted, with the login <b>reused</b> across callers instead of logging in
/// again for every send. The established session is one cookie, so reusing it is safe;
/// <see cref="Invalidate"/> drops it and the next use performs <b>one</b> re-login.
/// </summary>
public sealed class DocumensoPortalSessionCache
{
    // tenantId → lazy login. The Lazy gives single-flight: concurrent callers for a
    // tenant share ONE in-flight login instead of each logging in. A FAILED login is
    // evicted (GetAsync) so it retries.
    private readonly ConcurrentDictionary<int, Lazy<Task<DocumensoPortalSession>>> _sessions = new();

    /// <summary>
    /// The tenant's cached session, logging in if absent. Concurrent callers for the
    /// same tenant await ONE login (single-flight); a failed login is evicted so the
    /// next attempt retries.
    /// </summary>
    public Task<DocumensoPortalSession> GetAsync(
        int tenantId, string? baseUrl, string? email, string? password,
        CancellationToken ct = default)
    {
        // The removal matches only this same Lazy, so a fresh login stored by another caller
        // survives.
        bool retried = false;
        while (true)
        {
            // Only the first caller's baseUrl, email and password are used; while an entry exists,
            // later arguments are ignored.
            Lazy<Task<DocumensoPortalSession>> lazy =
                _sessions.GetOrAdd(tenantId, _ => NewLogin(baseUrl, email, password));
            Task<DocumensoPortalSession> task = lazy.Value;
            // A login still running is neither faulted nor canceled, so it is shared; a later
            // failure is evicted on the next call.
            if (!task.IsFaulted && !task.IsCanceled)
                return task;

            // A failed login would otherwise be cached as "logged in" forever — evict
            // so the next attempt retries, then loop to create a fresh login.
            _sessions.TryRemove(new KeyValuePair<int, Lazy<Task<DocumensoPortalSession>>>(tenantId, lazy));
            if (retried)
                return task;
            retried = true;
        }
    }

    /// <summary>Drops the tenant's cached session (next <see cref="GetAsync"/> re-logs in).</summary>
    public void Invalidate(int tenantId) => _sessions.TryRemove(tenantId, out _);

    /// <summary>
    /// CancellationToken.None: the login is shared by all of the tenant's callers, so no one
    /// caller's token may cancel it.
    /// </summary>
    private static Lazy<Task<DocumensoPortalSession>> NewLogin(string? baseUrl, string? email, string? password)
        => new(() => DocumensoClient.LoginForPortalSessionAsync(baseUrl, email, password, CancellationToken.None));
}
