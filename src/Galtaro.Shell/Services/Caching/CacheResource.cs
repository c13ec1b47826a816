/*
 * Immutable record naming a cacheable resource, its segment and its scope.
 */
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Services.Caching;

/// <summary>
/// TTL and capability default to null.
/// </summary>
public sealed record CacheResource<TDto>(
   string ResourceKey,
   string Segment,
   CacheScope Scope,
   TimeSpan? DefaultTtl = null,
   CapabilityEnum? Capability = null) : ICacheResource
{

}
