using System.Collections.Concurrent;

namespace Galtaro.Shell.Services.Caching;

/// <summary>
/// In-memory mapping of ID → Name for each cached resource.
/// Populates only when data is fetched.
/// </summary>
public sealed class CacheLookup : ICacheLookup
{
    /// <summary>
    /// One immutable ID-to-name map per resource key, compared ordinally, so "ProductDto" and
    /// "productdto" are separate entries.
    /// </summary>
    private readonly ConcurrentDictionary<string, IReadOnlyDictionary<int, string>> _byResource
        = new(StringComparer.Ordinal);


    /// <summary>
    /// Tries to get the Name for a given resource + ID.
    /// </summary>
    /// <param name="resourceKey">Cache resource key (e.g., "EntityTypeDto").</param>
    /// <param name="id">Entity ID.</param>
    /// <param name="name">The name, if found.</param>
    /// <returns>True if the ID was found; false otherwise.</returns>
    public bool TryGetName(string resourceKey, int id, out string? name)
    {
        // Returns false both when the resource has never been loaded and when the ID is absent
        // from it.
        if (_byResource.TryGetValue(resourceKey, out var dict) &&
            dict.TryGetValue(id, out var foundName))
        {
            name = foundName;
            return true;
        }
        name = null;
        return false;
    }

    /// <summary>
    /// Updates the lookup mapping for a resource after fetching data.
    /// </summary>
    /// <typeparam name="T">DTO type.</typeparam>
    /// <param name="resourceKey">Cache resource key.</param>
    /// <param name="items">Fetched items.</param>
    /// <param name="idSelector">Function to extract ID from an item.</param>
    /// <param name="nameSelector">Function to extract Name from an item.</param>
    public void UpdateResource<T>(string resourceKey, IEnumerable<T> items, Func<T, int> idSelector, Func<T, string?> nameSelector)
    {
        var dict = new Dictionary<int, string>();
        foreach (var item in items)
        {
            var id = idSelector(item);
            // A null name is stored as an empty string, so a found ID always yields a non-null
            // name.
            var name = nameSelector(item) ?? string.Empty;
            // A later item with the same ID overwrites an earlier one; the last wins.
            dict[id] = name;
        }
        // The full map is built first and then swapped in whole, so readers never see a partly
        // filled map and stale IDs from the previous load are dropped.
        _byResource[resourceKey] = dict;
    }

    /// <summary>
    /// Clears the lookup for a specific resource.
    /// </summary>
    /// <param name="resourceKey">Cache resource key.</param>
    public void ClearResource(string resourceKey)
    {
        _byResource.TryRemove(resourceKey, out _);
    }

    /// <summary>
    /// Clears all lookups.
    /// </summary>
    public void ClearAll()
    {
        _byResource.Clear();
    }
}
