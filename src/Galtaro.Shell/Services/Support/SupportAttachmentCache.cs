using System.Collections.Concurrent;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Support;

/// <summary>
/// Caches support attachment bytes (originals and thumbnails) for the tenant session — each path is fetched at
/// most once and shared by every view. They're immutable assets, so no TTL — a failed fetch is evicted so a
/// later view retries.
/// </summary>
public sealed class SupportAttachmentCache : ISupportAttachmentCache, ISessionScoped
{
    /// <summary>
    /// Holds the task rather than the bytes, so concurrent callers for one path share a single
    /// fetch.
    /// </summary>
    private readonly ConcurrentDictionary<string, Task<byte[]?>> _cache = new();
    private readonly IGaltaroClient _client;

    public SupportAttachmentCache(IGaltaroClient client) => _client = client;

    public Task<byte[]?> GetThumbnailAsync(int attachmentId)
        => Get($"support/attachments/{attachmentId}/thumb");

    public Task<byte[]?> GetOriginalAsync(int attachmentId)
        => Get($"support/attachments/{attachmentId}");

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        _cache.Clear();
        return ValueTask.CompletedTask;
    }

    private Task<byte[]?> Get(string path)
    {
        if (_client is null)
        {
            return Task.FromResult<byte[]?>(null);
        }

        // GetOrAdd may run Fetch more than once under a race, but only one task is stored and
        // returned to all callers.
        Task<byte[]?> task = _cache.GetOrAdd(path, Fetch);
        // Each call attaches its own continuation; a null result evicts the entry so the next view
        // fetches again, while successful bytes stay for the session.
        task.ContinueWith(
            t =>
            {
                if (t.Result is null)
                {
                    _cache.TryRemove(path, out _);
                }
            },
            TaskScheduler.Default);
        return task;
    }

    private async Task<byte[]?> Fetch(string path)
    {
        try
        {
            RestSharp.RestResponse<object> response = await _client.ExecuteWithAuthAsync<object>(new RestSharp.RestRequest(path, RestSharp.Method.Get));
            // An empty or unsuccessful body maps to null, which the caller treats as a failure and
            // evicts.
            return response?.IsSuccessful == true && response.RawBytes is { Length: > 0 } ? response.RawBytes : null;
        }
        catch (Exception)
        {
            // A null result is evicted by the continuation attached in Get.
            return null;
        }
    }
}
