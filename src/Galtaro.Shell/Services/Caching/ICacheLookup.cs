namespace Galtaro.Shell.Services.Caching;

/// <summary>Id → display-name lookups built from the cached lists.</summary>
public interface ICacheLookup
{
    bool TryGetName(string resourceKey, int id, out string? name);

    void UpdateResource<T>(string resourceKey, IEnumerable<T> items, Func<T, int> idSelector, Func<T, string?> nameSelector);

    void ClearResource(string resourceKey);

    void ClearAll();
}
