/*
 * Caches the latest server search results with lowercase keys so that a refined query can be
 * answered locally. Update stores the results together with the query and config that produced
 * them. TryFilterLocally answers only when the new query extends the cached one, the config is
 * unchanged and the cached set was not capped. In every other case it returns false so the caller
 * queries the server again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Galtaro.Shell.Helpers;

public class SmartSearchCache<T, TConfig>
{
    private IReadOnlyList<(T Item, string Key)> _widest = Array.Empty<(T, string)>();
    private readonly Func<T, string> _getSearchField;
    
    // State for the Guard Clause
    private string _lastSearchString = string.Empty;
    private TConfig _lastConfig;
    private bool _lastApiReturnedMaxResults;
    private readonly int _maxServerResults;

    public SmartSearchCache(Func<T, string> getSearchField, int maxServerResults = 200)
    {
        _getSearchField = getSearchField;
        _maxServerResults = maxServerResults;
    }

    public void Update(IEnumerable<T> results, string searchString, TConfig config)
    {
        // Pre-calculate the lowercase key once during the Update phase
        var newWidestSnapshot = results
            .Where(x => x != null)
            .Select(x => (Item: x, Key: _getSearchField(x)?.ToLowerInvariant() ?? ""))
            .ToList();

        _widest = newWidestSnapshot;
        _lastSearchString = searchString;
        _lastConfig = config;
        // A count at or above the cap, such as 200 of 200, means the results may be truncated, so
        // local filtering stays off until the next Update.
        _lastApiReturnedMaxResults = newWidestSnapshot.Count >= _maxServerResults;
    }

    public void Clear()
    {
        _widest = Array.Empty<(T, string)>();
        _lastSearchString = string.Empty;
        _lastConfig = default(TConfig);
        _lastApiReturnedMaxResults = false;
    }

    public bool TryFilterLocally(string search, TConfig config, out ImmutableList<T> result)
    {
        result = ImmutableList<T>.Empty;

        if (_widest.Count == 0) 
            return false;

        // Guard Clauses: If ANY of these fail, we can't trust local filtering
        // eg. last search was 'do', now we want 'car'
        if (_lastApiReturnedMaxResults) 
            return false;

        if (string.IsNullOrEmpty(_lastSearchString)) 
            return false;

        if (!Equals(_lastConfig, config)) 
            return false;

        if (_lastSearchString.Length > search.Length) 
            return false;

        // Example: a cached "do" followed by "dog" passes; "car" or a shorter "d" fails because
        // matches for those need not be in the cache.
        if (!search.StartsWith(_lastSearchString, StringComparison.OrdinalIgnoreCase)) 
            return false;

        // Perform the hyper-fast filtering against the small cache
        string searchTerm = search.Replace("*", string.Empty).ToLowerInvariant();
        result = _widest.Where(x => x.Key.Contains(searchTerm)).Select(x => x.Item).ToImmutableList();
        return true;
    }
}
