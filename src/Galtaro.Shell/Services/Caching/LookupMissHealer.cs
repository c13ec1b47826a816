using Microsoft.UI.Dispatching;

namespace Galtaro.Shell.Services.Caching;

/// <summary>Give-a-name-or-heal: names resolve solely from the cache lookup. A miss returns the neutral #N placeholder and asks
/// the cache to reload that one resource once; when the reload finishes, onHealed is invoked on the dispatcher so the surface
/// re-reads. Each resource is reloaded at most once per healer, so a name that cannot be found settles as the placeholder
/// rather than a refresh loop.</summary>
public sealed class LookupMissHealer
{
    private readonly ICacheLookup? _lookup;
    private readonly ICacheService? _cache;
    private readonly DispatcherQueue? _dispatcher;
    private readonly Action _onHealed;
    /// <summary>
    /// Keys are compared ordinally, so keys that differ only in case are tracked as separate
    /// resources.
    /// </summary>
    private readonly HashSet<string> _attempted = new(StringComparer.Ordinal);

    public LookupMissHealer(ICacheLookup? lookup, ICacheService? cache, DispatcherQueue? dispatcher, Action onHealed)
    {
        _lookup = lookup;
        _cache = cache;
        _dispatcher = dispatcher;
        _onHealed = onHealed;
    }

    /// <summary>Resolve id → name strictly from the cache (empty for id ≤ 0; otherwise a hit, or #N for a miss, which starts a heal).</summary>
    public string Resolve(string resourceKey, int id)
    {
        if (id <= 0) return string.Empty;
        // A hit with a blank name counts as a miss, so it shows the placeholder and triggers a
        // reload.
        if (_lookup?.TryGetName(resourceKey, id, out var name) == true && !string.IsNullOrWhiteSpace(name))
            return name;
        Heal(resourceKey);
        return $"#{id}";
    }

    private void Heal(string resourceKey)
    {
        // Without a cache or dispatcher nothing reloads and the placeholder stays. Add returns
        // false for a key already tried, which keeps each key to a single reload.
        if (_cache is null || _dispatcher is null || !_attempted.Add(resourceKey)) return;
        // The task is discarded, so a failing reload never reaches the caller and onHealed is not
        // invoked.
        _ = HealAsync(resourceKey);
    }

    private async Task HealAsync(string resourceKey)
    {
        await _cache!.RefreshResourceAsync(resourceKey);
        // onHealed runs on the dispatcher thread, not the thread that finished the reload.
        _dispatcher!.TryEnqueue(() => _onHealed());
    }
}
