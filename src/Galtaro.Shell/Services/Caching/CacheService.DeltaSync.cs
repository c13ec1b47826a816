/*
 * Loads and refreshes cached lists of tenant metadata resources, publishing each list to a
 * reactive state and to the name lookup. LoadFromStorageAsync seeds the state from local storage
 * only. RefreshAsync serializes fetches through a shared lock and calls GetAndCacheAsync. That
 * method returns cached rows when they are fresh, otherwise asks the server for changes since the
 * stored version, merges them and writes the result back.
 */
using System.Collections.Immutable;
using System.Text.Json;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Dispatching;
using Galtaro.Api.Client.Areas;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Meta;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Caching;

/// <summary>
/// Manages resource caching with stale-while-revalidate and incremental delta sync.
/// </summary>
public sealed partial class CacheService : ICacheService, ISessionScoped
{
	private async Task LoadFromStorageAsync<TDto>(
		IState<IReadOnlyList<TDto>> target,
		string resourceKey,
		Func<TDto, string> nameSelector,
		ScopeContext scope,
		CancellationToken ct) where TDto : class, IHasIntId
	{
		if (!IsResourceEnabled(resourceKey)) return;
		var listTypeInfo = MetaJsonContext.Default.ListOf<TDto>();
		var entry = await _storage.GetAsync<TDto>(scope, listTypeInfo, ct);
		// A missing or empty stored list leaves the current state and lookup untouched instead of
		// clearing them.
		if (entry.Value is { Count: > 0 })
		{
			await target.UpdateAsync(_ => entry.Value, ct);
			_lookup.UpdateResource(resourceKey, entry.Value, i => i.Id, nameSelector);
		}
	}

	private async Task RefreshAsync<TDto>(
		IState<IReadOnlyList<TDto>> target,
		string resourceKey,
		Func<TDto, string> nameSelector,
		ScopeContext scope,
		CancellationToken ct,
		bool forceRevalidate = false) where TDto : class, IHasIntId
	{
		if (!IsResourceEnabled(resourceKey)) return;
		// Refreshes run one at a time, so each merge reads storage only after the previous refresh
		// has written its result.
		await _fetchLock.WaitAsync(ct);
		try
		{
			var fresh = await GetAndCacheAsync<TDto>(scope, ct, forceRevalidate);
			await target.UpdateAsync(_ => fresh, ct);
			_lookup.UpdateResource(resourceKey, fresh, i => i.Id, nameSelector);
		}
		finally
		{
			_fetchLock.Release();
		}
	}

	private async Task<IReadOnlyList<TDto>> GetAndCacheAsync<TDto>(
		ScopeContext scope,
		CancellationToken ct,
		bool forceRevalidate = false) where TDto : class, IHasIntId
	{
		var listTypeInfo = MetaJsonContext.Default.ListOf<TDto>();
		var cacheEntry = await _storage.GetAsync<TDto>(scope, listTypeInfo, ct);

		// Cached rows that are present and not stale are returned without a server call, unless
		// revalidation is forced.
		if (!forceRevalidate && cacheEntry.Value is not null && !cacheEntry.IsStale)
			return cacheEntry.Value;

		// An empty stored version is sent as null, which asks for a request without a version.
		var version = string.IsNullOrEmpty(cacheEntry.Version) ? null : cacheEntry.Version;

		var (envelope, notModified) = await _client.GaltaroTenant.Meta.GetAsync<TDto>(version);

		// 304 Not Modified — server confirmed our cached rows are still current
		if (notModified)
		{
			if (cacheEntry.Value is not null)
				return cacheEntry.Value;

			// No cached rows to fall back on — retry without a version
			(envelope, _) = await _client.GaltaroTenant.Meta.GetAsync<TDto>((string?)null);
		}

		if (envelope is null)
			return cacheEntry.Value ?? [];

		// Merge: remove deleted IDs, then upsert changed/new items
		var existing = cacheEntry.Value?.ToList() ?? new List<TDto>();

		if (envelope.DeletedIds?.Count > 0)
		{
			// Example: cached ids 1,2,3, deleted [2], items {3 changed, 4} gives 1, the changed 3,
			// and 4.
			var toDelete = new HashSet<int>(envelope.DeletedIds);
			existing = existing.Where(x => !toDelete.Contains(x.Id)).ToList();
		}

		// ToDictionary throws if the existing rows hold a duplicate Id.
		var map = existing.ToDictionary(x => x.Id);
		foreach (var item in envelope.Items ?? [])
			map[item.Id] = item;

		var merged = map.Values.ToList();

		// Persist merged data with the new version so next fetch is a delta
		var json = JsonSerializer.Serialize(merged, listTypeInfo);
		// Storing the envelope's version lets the next stale read send it and receive only the
		// changes.
		await _storage.SetAsync<TDto>(scope, envelope.Version, json, ct);

		return merged.ToImmutableList();
	}
}
