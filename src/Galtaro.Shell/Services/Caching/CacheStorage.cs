using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Tenants.Enums;
using Windows.Storage;

namespace Galtaro.Shell.Services.Caching;

/// <summary>Who shares a cached list: everyone on the device, a tenant, or one user of a tenant.</summary>
public enum CacheScope
{
    App,
    Tenant,
    TenantUser,
}

/// <summary>A cacheable resource as listed in <see cref="CacheCatalog"/>.</summary>
public interface ICacheResource
{
    string ResourceKey { get; }

    string Segment { get; }

    CacheScope Scope { get; }

    TimeSpan? DefaultTtl { get; }

    CapabilityEnum? Capability { get; }
}

/// <summary>A stored list with its server version; stale once older than the resource's TTL.</summary>
public sealed record CacheEntry<TDto>(IReadOnlyList<TDto>? Value, string? Version, bool IsStale);

/// <summary>Keeps the cached lists on this device between sessions.</summary>
public interface ICacheStorageService
{
    Task<CacheEntry<TDto>> GetAsync<TDto>(ScopeContext scope, JsonTypeInfo<List<TDto>> typeInfo, CancellationToken ct);

    Task SetAsync<TDto>(ScopeContext scope, string? version, string json, CancellationToken ct);

    void ClearAllCaches();
}

/// <summary>
/// One file per list under the app's local folder ("Cache"), named after the catalog's data key,
/// holding the server version, the time it was written and the list's JSON.
/// </summary>
public sealed class CacheStorageService : ICacheStorageService
{
    private readonly string _folder;

    public CacheStorageService()
        : this(Path.Combine(ApplicationData.Current.LocalFolder.Path, "Cache"))
    {
    }

    public CacheStorageService(string folder) => _folder = folder;

    public async Task<CacheEntry<TDto>> GetAsync<TDto>(ScopeContext scope, JsonTypeInfo<List<TDto>> typeInfo, CancellationToken ct)
    {
        var path = FileFor<TDto>(scope);
        if (!File.Exists(path))
            return new CacheEntry<TDto>(null, null, true);

        await using var stream = File.OpenRead(path);
        using var doc = await JsonDocument.ParseAsync(stream, cancellationToken: ct);
        var root = doc.RootElement;
        var version = root.TryGetProperty("version", out var v) && v.ValueKind == JsonValueKind.String ? v.GetString() : null;
        var savedAt = root.GetProperty("savedAt").GetDateTimeOffset();
        var value = root.GetProperty("data").Deserialize(typeInfo);

        var ttl = CacheCatalog.Resources.TryGetValue(typeof(TDto).Name, out var resource) ? resource.DefaultTtl : null;
        var isStale = ttl is { } t && DateTimeOffset.UtcNow - savedAt > t;
        return new CacheEntry<TDto>(value, version, isStale);
    }

    public async Task SetAsync<TDto>(ScopeContext scope, string? version, string json, CancellationToken ct)
    {
        Directory.CreateDirectory(_folder);
        var path = FileFor<TDto>(scope);
        var tmp = path + ".tmp";
        await using (var stream = File.Create(tmp))
        await using (var writer = new Utf8JsonWriter(stream))
        {
            writer.WriteStartObject();
            writer.WriteString("version", version);
            writer.WriteString("savedAt", DateTimeOffset.UtcNow);
            writer.WritePropertyName("data");
            writer.WriteRawValue(json);
            writer.WriteEndObject();
            await writer.FlushAsync(ct);
        }
        File.Move(tmp, path, overwrite: true);
    }

    public void ClearAllCaches()
    {
        if (Directory.Exists(_folder))
            Directory.Delete(_folder, recursive: true);
    }

    private string FileFor<TDto>(ScopeContext scope)
    {
        var (_, dataKey, _) = CacheCatalog.For<TDto>(scope);
        var name = string.Concat(dataKey.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == ':' ? '_' : c));
        return Path.Combine(_folder, name + ".json");
    }
}
