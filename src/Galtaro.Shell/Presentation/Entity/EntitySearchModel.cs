using System.Collections.Immutable;
using System.Runtime.CompilerServices;
using System.Text.Json;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Entity;

[CreateNewOnMetadataUpdate]
[ReactiveBindable]
public partial record EntitySearchModel : IAsyncDisposable
{
	private const string SettingsKeyPrefix = "EntitySearch.";
	private const int MaxResults = 200;

	private readonly IGaltaroClient _client;
	private readonly ICurrentEntityService _entityContext;
	private readonly ICacheService _cacheService;
	private readonly Windows.Storage.ApplicationDataContainer _settings;
	private readonly SmartSearchCache<EntitySearchResultDto, EntitySearchConfig> _cache;

	// Per-tenant / per-user settings keys.
	private readonly string _keyCompanyId;
	private readonly string _keyEntityTypeId;
	private readonly string _keyEntityTagId;
	private readonly string _keyEntityGroupId;
	private readonly string _keyIncludeInactive;
	private readonly string _keySearchById;
	private readonly string _keySearchByName;
	private readonly string _keySearchByContact;
	private readonly string _keySearchByAddress;
	private readonly EntitySearchConfig _initConfig;

	public const int AnyId = -1;

	/// <summary>
	/// Last-applied configuration (Company, Type, Tag, Group, include-inactive, and the
	/// SearchBy* field-type flags). Used as the query signature for SmartSearchCache and
	/// changes when <see cref="CommitDraftAsync"/> is called.
	/// </summary>
	public IState<EntitySearchConfig> Config => State<EntitySearchConfig>.Value(this, () => _initConfig);

	/// <summary>
	/// Scratchpad for the Configure sheet; copied to <see cref="Config"/> by
	/// <see cref="CommitDraftAsync"/>.
	/// </summary>
	public IState<EntitySearchConfig> DraftConfig => State<EntitySearchConfig>.Value(this, () => _initConfig);

	/// <summary>
	/// Copies the current draft config into <see cref="Config"/>, which re-executes the
	/// search query, and persists it into ApplicationDataContainer so it survives
	/// restarts (per tenant, per user).
	/// </summary>
	public async ValueTask CommitDraftAsync()
	{
		// Falls back to Default if the draft state has no value yet.
		var draft = await DraftConfig ?? EntitySearchConfig.Default;
		// Config is updated before Persist, so the new filters apply to the search even if saving
		// them fails.
		await Config.UpdateAsync(_ => draft);
		Persist(draft);
	}

	/// <summary>
	/// Seeds the Configure sheet's draft from the canonical config. Edits made to the
	/// draft are not visible until <see cref="CommitDraftAsync"/> is called.
	/// </summary>
	public async ValueTask OpenConfigureAsync()
	{
		// Overwrites any uncommitted draft edits with the committed config.
		var current = await Config ?? EntitySearchConfig.Default;
		await DraftConfig.UpdateAsync(_ => current);
	}

	/// <summary>
	/// Clears every draft chip back to <see cref="EntitySearchConfig.Default"/>.
	/// The Config state still holds the previously-committed config and is untouched.
	/// </summary>
	public async ValueTask ClearDraftAsync()
	{
		// Neither applied nor persisted until CommitDraftAsync runs.
		await DraftConfig.UpdateAsync(_ => EntitySearchConfig.Default);
	}

	private void Persist(EntitySearchConfig config)
	{
		try
		{
			WriteNullableInt(_keyCompanyId,        config.CompanyId);
			WriteNullableInt(_keyEntityTypeId,     config.EntityTypeId);
			WriteNullableInt(_keyEntityTagId,      config.EntityTagId);
			WriteNullableInt(_keyEntityGroupId,    config.EntityGroupId);
			WriteBool       (_keyIncludeInactive,  config.IncludeInactive);
			WriteBool       (_keySearchById,       config.SearchById);
			WriteBool       (_keySearchByName,     config.SearchByName);
			WriteBool       (_keySearchByContact,  config.SearchByContact);
			WriteBool       (_keySearchByAddress,  config.SearchByAddress);
		}
		catch (Exception)
		{
			// Settings persistence is best-effort.
		}
	}

	public EntitySearchModel(
		IGaltaroClient client,
		ICurrentEntityService entityContext,
		ICacheService cacheService)
	{
		_client = client;
		_entityContext = entityContext;
		_cacheService = cacheService;
		_settings = Windows.Storage.ApplicationData.Current.LocalSettings;
		// The cache is created with the same MaxResults cap that is sent with each request.
		_cache = new SmartSearchCache<EntitySearchResultDto, EntitySearchConfig>(e => e.FileAs, MaxResults);

		// Per-tenant / per-user settings prefix.
		var tenant = client.GaltaroTenant?.TenantKey ?? "__notenant";
		// A missing tenant or blank user name maps to a shared placeholder, so all such sessions
		// read and write the same keys. Example key: "EntitySearch.T1:u1.CompanyId".
		var user   = string.IsNullOrWhiteSpace(client.UserName) ? "__nouser" : client.UserName;
		var prefix = $"{SettingsKeyPrefix}{tenant}:{user}.";
		_keyCompanyId       = prefix + "CompanyId";
		_keyEntityTypeId    = prefix + "EntityTypeId";
		_keyEntityTagId     = prefix + "EntityTagId";
		_keyEntityGroupId   = prefix + "EntityGroupId";
		_keyIncludeInactive = prefix + "IncludeInactive";
		_keySearchById      = prefix + "SearchById";
		_keySearchByName    = prefix + "SearchByName";
		_keySearchByContact = prefix + "SearchByContact";
		_keySearchByAddress = prefix + "SearchByAddress";

		// Rehydrate any saved choices.
		_initConfig = new EntitySearchConfig(
			CompanyId:        ReadInt(_keyCompanyId),
			EntityTypeId:     ReadInt(_keyEntityTypeId),
			EntityTagId:      ReadInt(_keyEntityTagId),
			EntityGroupId:    ReadInt(_keyEntityGroupId),
			IncludeInactive:  ReadBool(_keyIncludeInactive,  EntitySearchConfig.Default.IncludeInactive),
			SearchById:       ReadBool(_keySearchById,       EntitySearchConfig.Default.SearchById),
			SearchByName:     ReadBool(_keySearchByName,     EntitySearchConfig.Default.SearchByName),
			SearchByContact:  ReadBool(_keySearchByContact,  EntitySearchConfig.Default.SearchByContact),
			SearchByAddress: ReadBool(_keySearchByAddress, EntitySearchConfig.Default.SearchByAddress));
	}

	/// <summary>
	/// Accepts int, long or numeric string; anything else, or a missing key, reads as null (no
	/// filter).
	/// </summary>
	private int? ReadInt(string key) =>
		_settings.Values.TryGetValue(key, out var v) && v is not null
			? v switch
			{
				int    i => (int?)i,
				long   l => (int)l,
				string s when int.TryParse(s, out var p) => p,
				_ => null
			}
			: null;

	/// <summary>
	/// Unrecognised or missing values fall back to the caller's default instead of throwing.
	/// </summary>
	private bool ReadBool(string key, bool defaultValue) =>
		_settings.Values.TryGetValue(key, out var v) && v is not null
			? v switch
			{
				bool   b => b,
				string s when bool.TryParse(s, out var p) => p,
				_ => defaultValue
			}
			: defaultValue;

	private void WriteNullableInt(string key, int? value)
	{
		// A null filter removes the key rather than storing a value, so ReadInt yields null on the
		// next start and the filter stays unset.
		if (value is { } v)
			_settings.Values[key] = v;
		else
			_settings.Values.Remove(key);
	}

	/// <summary>
	/// Bools are always written, so a saved false overrides a default of true on the next start.
	/// </summary>
	private void WriteBool(string key, bool value) => _settings.Values[key] = value;

	public async ValueTask SelectEntityAsync(EntitySearchResultDto entity, CancellationToken ct = default)
	{
		// Only the Id is passed on; the rest of the result row is not used to set the current
		// entity.
		await _entityContext.SetCurrentEntityAsync(entity.Id, ct);
	}

	// -- Inputs ---------------------------------------------------------

	public IState<string> SearchString => State<string>.Value(this, () => string.Empty);

	// -- Loading flag ---------------------------------------------------

	public IState<bool> IsSearchRefreshing => State<bool>.Value(this, () => false);

	// -- Cached filter sources -----------------------------------------

	public IFeed<IReadOnlyList<CompanyDto>>      Companies    => _cacheService.Companies;
	public IFeed<IReadOnlyList<EntityTypeDto>>   EntityTypes  => _cacheService.EntityTypes;
	public IFeed<IReadOnlyList<EntityTagDto>>    EntityTags   => _cacheService.EntityTags;
	public IFeed<IReadOnlyList<EntityGroupDto>>  EntityGroups => _cacheService.EntityGroups;

	private static List<T> PrependAny<T>(
		IReadOnlyList<T>?  source,
		Func<int, T>       factory)
	{
		// Capacity is the source count plus the "(Any)" item; a null source yields a list holding
		// only that item.
		var list = new List<T>((source?.Count ?? 0) + 1) { factory(AnyId) };
		if (source is not null) list.AddRange(source);
		return list;
	}

	// Each *WithAny feed prepends a sentinel "(Any)" item with Id = AnyId (-1).
	public IFeed<IReadOnlyList<CompanyDto>>      CompaniesWithAny    =>
		Companies   .Select(list => (IReadOnlyList<CompanyDto>)      PrependAny(list, id => new CompanyDto     { Id = id, Name = "(Any)" }));
	public IFeed<IReadOnlyList<EntityTypeDto>>   EntityTypesWithAny  =>
		EntityTypes .Select(list => (IReadOnlyList<EntityTypeDto>)  PrependAny(list, id => new EntityTypeDto  { Id = id, Name = "(Any)" }));
	public IFeed<IReadOnlyList<EntityTagDto>>    EntityTagsWithAny   =>
		EntityTags  .Select(list => (IReadOnlyList<EntityTagDto>)   PrependAny(list, id => new EntityTagDto   { Id = id, Name = "(Any)" }));
	public IFeed<IReadOnlyList<EntityGroupDto>>  EntityGroupsWithAny =>
		EntityGroups.Select(list => (IReadOnlyList<EntityGroupDto>) PrependAny(list, id => new EntityGroupDto { Id = id, Name = "(Any)" }));

	// Resolved chip display names: currently-selected Config value mapped through its
	// underlying lookup feed, with "Prefix: Name" falling back to "Prefix: Id" when
	// the lookup list hasn't loaded yet. Empty when Config.X is null.
	public IFeed<string> CompanyChipText =>
		Config.Combine(Companies).Select(t =>
		{
			if (t.Item1?.CompanyId is not { } id) return string.Empty;
			var name = t.Item2?.FirstOrDefault(c => c.Id == id)?.Name ?? id.ToString();
			return $"Company: {name}";
		});

	public IFeed<string> EntityTypeChipText =>
		Config.Combine(EntityTypes).Select(t =>
		{
			if (t.Item1?.EntityTypeId is not { } id) return string.Empty;
			var name = t.Item2?.FirstOrDefault(x => x.Id == id)?.Name ?? id.ToString();
			return $"Type: {name}";
		});

	public IFeed<string> EntityTagChipText =>
		Config.Combine(EntityTags).Select(t =>
		{
			if (t.Item1?.EntityTagId is not { } id) return string.Empty;
			var name = t.Item2?.FirstOrDefault(x => x.Id == id)?.Name ?? id.ToString();
			return $"Tag: {name}";
		});

	public IFeed<string> EntityGroupChipText =>
		Config.Combine(EntityGroups).Select(t =>
		{
			if (t.Item1?.EntityGroupId is not { } id) return string.Empty;
			var name = t.Item2?.FirstOrDefault(x => x.Id == id)?.Name ?? id.ToString();
			return $"Group: {name}";
		});

	// Bool chip state tracking Config.IncludeInactive.
	public IFeed<bool> IncludeInactiveChip =>
		Config.Select(c => c?.IncludeInactive ?? false);

	// "On: Id, Name, …" summary chip. The label list is read from Config so the
	// displayed field types match what the next search request will carry.
	public IFeed<string> SearchOnChipText =>
		Config.Select(c =>
		{
			c ??= EntitySearchConfig.Default;
			var labels = new List<string>(4);
			if (c.SearchById)      labels.Add("Id");
			if (c.SearchByName)    labels.Add("Name");
			if (c.SearchByContact) labels.Add("Contact");
			if (c.SearchByAddress) labels.Add("Address");
			// Mirrors the Name fallback applied to the request in Results, so the chip shows what
			// is actually searched.
			if (labels.Count == 0) labels.Add("Name"); // default fallback
			return "On: " + string.Join(", ", labels);
		});

	/// <summary>
	/// The list of entities returned from the currently-active search. Refreshes server-side
	/// for any query or filter change; SmartSearchCache short-circuits keystroke replays
	/// when a matching cached prefix exists.
	/// </summary>
	public IListFeed<EntitySearchResultDto> Results => ListFeed.AsListFeed(
		SearchString.Combine(Config).SelectAsync(async (tuple, ct) =>
		{
			var (search, config) = tuple;
			config ??= EntitySearchConfig.Default;
			search = (search ?? string.Empty).Trim();
			if (string.IsNullOrEmpty(search))
			{
				// Whitespace-only input counts as empty after Trim. Clearing the cache means the
				// next non-empty query always goes to the server instead of filtering an older
				// result set.
				_cache.Clear();
				return ImmutableList<EntitySearchResultDto>.Empty;
			}

			// Cache hit path: same config, cached prefix + new char ⇒ filter locally.
			if (_cache.TryFilterLocally(search, config, out var cached))
				return cached;

			// Cache miss path: hit the API.
			try
			{
				await IsSearchRefreshing.SetAsync(true, ct);

				// Flags combine, e.g. Id and Name both on gives Id | Name in SearchType.
				var fieldFlags = EntitySearchTypeEnum.None;
				if (config.SearchById)      fieldFlags |= EntitySearchTypeEnum.Id;
				if (config.SearchByName)    fieldFlags |= EntitySearchTypeEnum.Name;
				if (config.SearchByContact) fieldFlags |= EntitySearchTypeEnum.Contact;
				if (config.SearchByAddress) fieldFlags |= EntitySearchTypeEnum.Address;
				// Empty selection falls back to Name.
				if (fieldFlags == EntitySearchTypeEnum.None)
					fieldFlags = EntitySearchTypeEnum.Name;

				var dataSearchRq = new EntitySearchRequestDto
				{
					Filter          = search,
					MaxResults      = MaxResults,
					SearchType      = (int)fieldFlags,
					CompanyId       = config.CompanyId,
					EntityTypeId    = config.EntityTypeId,
					EntityTagId     = config.EntityTagId,
					EntityGroupId   = config.EntityGroupId,
					IncludeInactive = config.IncludeInactive,
					// Active only, unless the user opts in via IncludeInactive.
					Active          = config.IncludeInactive ? null : true
				};

				// Skips the request entirely if this query was already superseded while the
				// spinner flag was being set.
				ct.ThrowIfCancellationRequested();
				var response = await _client.GaltaroTenant.Entity.SearchLightAsync(dataSearchRq);
				// SearchLightAsync takes no token, so a request that was superseded is only
				// detected here, after it returns; throwing now keeps a stale response out of the
				// cache and the list.
				ct.ThrowIfCancellationRequested();

				// A null response is treated as zero results and still cached, so further
				// keystrokes on the same prefix and config stay local.
				var results = response ?? (IReadOnlyList<EntitySearchResultDto>)Array.Empty<EntitySearchResultDto>();
				_cache.Update(results, search, config);
				return results.ToImmutableList();
			}
			finally
			{
				// Uses CancellationToken.None so a search cancelled by a newer keystroke or config
				// change still clears the spinner; any failure here is swallowed so it cannot hide
				// the original exception.
				try { await IsSearchRefreshing.SetAsync(false, CancellationToken.None); }
				catch { /* best-effort */ }
			}
		}));

	// -- Selection ------------------------------------------------------

	public IState<int> SelectedIndex => State<int>.Value(this, () => -1);

	/// <summary>
	/// Starts as null, meaning nothing is selected, matching SelectedIndex of -1.
	/// </summary>
	public IState<EntitySearchResultDto> SelectedResult => State<EntitySearchResultDto>.Value(this, () => null!);
}
