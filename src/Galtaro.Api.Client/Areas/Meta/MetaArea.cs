using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Meta;

namespace Galtaro.Api.Client.Areas.Meta;

// /api/meta/{resourceKey} — serves CacheRegistry metadata lookup tables with conditional revalidation
// (sinceVersion → Unchanged).
public sealed class MetaArea : GaltaroTenantAreaBase
{
  /// <summary>
  /// The client is kept so the not-modified-aware GET can be called, which the base helpers do not
  /// expose.
  /// </summary>
  private readonly IAuthenticatedWebClient _rawClient;

  /// <summary>
  /// Every route goes through the "meta" area.
  /// </summary>
  public MetaArea(IAuthenticatedWebClient client) : base(client, "meta")
      => _rawClient = client;

  /// <summary>
  /// Fetches a cacheable metadata snapshot. With <paramref name="sinceVersion"/> set, an unchanged registry
  /// version answers 304 and comes back with <c>Item2 == true</c>.
  /// </summary>
  public async Task<(MetaCacheEnvelope<TDto> Envelope, bool Unchanged)> GetAsync<TDto>(string? sinceVersion = null)
  {
    // With no sinceVersion, no query is sent and the server always returns a full snapshot.
    var query = sinceVersion is null
        ? null
        : new Dictionary<string, object?> { ["sinceVersion"] = sinceVersion };
    // An unregistered DTO surfaces as a loud NotSupportedException instead of a silent 404.
    return await _rawClient.GetAllowNotModifiedAsync<MetaCacheEnvelope<TDto>>(
        $"meta/{MetaAreaHelpers.RequireResourceKey<TDto>()}", query);
  }
}

/// <summary>
/// The map is built once, in the static initializer; later changes to CacheRegistry.Entries are not
/// seen.
/// </summary>
internal static class MetaAreaHelpers
{
  // DtoType → ResourceKey, built from CacheRegistry at first use — no hand-maintained mirror to drift.
  private static readonly Dictionary<Type, string> _resourceKeyByDto = BuildMap();

  /// <summary>
  /// Duplicate DtoType entries do not throw; the last ResourceKey for a given type wins.
  /// </summary>
  private static Dictionary<Type, string> BuildMap()
  {
    Dictionary<Type, string> map = new();
    foreach (var entry in CacheRegistry.Entries)
      map[entry.DtoType] = entry.ResourceKey;

    return map;
  }

  /// <summary>
  /// Throws NotSupportedException for any DTO type without a registry entry, before any request is
  /// made.
  /// </summary>
  internal static string RequireResourceKey<TDto>()
      => _resourceKeyByDto.TryGetValue(typeof(TDto), out var key)
          ? key
          : throw new NotSupportedException($"No CacheRegistry entry for {typeof(TDto).Name}.");
}
