using Microsoft.UI.Xaml.Media.Imaging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Avatars;

/// <summary>
/// Per-session concrete <see cref="IUserAvatarCache"/>. Caches an in-flight or
/// completed fetch per userId. The same Task is handed to every caller, so
/// consumers share one completed task rather than triggering
/// duplicate <c>/User/GetDetail</c> calls. Cleared on session reset so each
/// sign-in re-fetches against fresh data.
/// </summary>
public sealed class UserAvatarCache : IUserAvatarCache, ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly Dictionary<int, Task<BitmapImage?>> _cache = new();

    public UserAvatarCache(IGaltaroClient client) => _client = client;

    public Task<BitmapImage?> GetAsync(int userId)
    {
        // Non-positive ids get a fresh null task and are never stored in the cache.
        if (userId <= 0 || _client == null)
        {
            return Task.FromResult<BitmapImage?>(null);
        }

        if (_cache.TryGetValue(userId, out var existing))
        {
            return existing;
        }

        var task = FetchAsync(userId);
        // The task is stored before any await completes, so a second caller for the same user gets
        // the in-flight task instead of starting another fetch.
        _cache[userId] = task;
        return task;
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // Dropping the tasks makes the next sign-in fetch again; fetches still running finish but
        // are no longer reachable through the cache.
        _cache.Clear();
        return ValueTask.CompletedTask;
    }

    private async Task<BitmapImage?> FetchAsync(int userId)
    {
        try
        {
            var user = await _client.GaltaroTenant.User.GetDetailAsync(userId);
            if (user == null)
            {
                return null;
            }

            var bytes = await AvatarImageHelper.FetchBytesAsync(_client, user);
            if (bytes == null || bytes.Length == 0)
            {
                return null;
            }

            return await AvatarImageHelper.ToBitmapImageAsync(bytes);
        }
        catch
        {
            return null;
        }
    }
}
