using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Api.Client.Areas.Navigation;

// Owns the top-nav surface (route "api/navigation").
public class NavigationArea : GaltaroTenantAreaBase
{
  /// <summary>
  /// Routes here resolve under the "navigation" area.
  /// </summary>
  public NavigationArea(IAuthenticatedWebClient client) : base(client, "navigation") { }

  #region Candidate surfacing — ControlKeyId catalog

  /// <summary>
  /// Filters the candidate control keys down to those surfaced for the selected entity
  /// (POST <c>entity/{entityId}/filter</c>).
  /// </summary>
  public async Task<ControlKeyId[]?> FilterEntityCandidatesAsync(int entityId, ControlKeyId[] candidates) =>
      await PostAsync<ControlKeyId[]>($"entity/{entityId}/filter", candidates);

  #endregion

  #region Maintenance — favorites (per-User Setting payload)

  // Per-user maintenance favorite keys.

  /// <summary>Current favorite keys.</summary>
  public async Task<List<string>?> GetMaintenanceFavoritesAsync() =>
      await GetAsync<List<string>>("maintenance/favorites");

  /// <summary>Adds a key.</summary>
  public Task AddMaintenanceFavoriteAsync(string key) =>
      PutAsync("maintenance/favorites/" + Uri.EscapeDataString(key));

  /// <summary>Removes a key.</summary>
  public Task RemoveMaintenanceFavoriteAsync(string key) =>
      DeleteAsync("maintenance/favorites/" + Uri.EscapeDataString(key));

  #endregion

  #region Event types — favorites (per-User Setting payload)

  // Per-user favorite event type ids.

  /// <summary>Current favorite EventTypeIds.</summary>
  public async Task<List<int>?> GetEventTypeFavoritesAsync() =>
      await GetAsync<List<int>>("eventtypes/favorites");

  /// <summary>Adds an id.</summary>
  public Task AddEventTypeFavoriteAsync(int eventTypeId) =>
      PutAsync($"eventtypes/favorites/{eventTypeId}");

  /// <summary>Removes an id.</summary>
  public Task RemoveEventTypeFavoriteAsync(int eventTypeId) =>
      DeleteAsync($"eventtypes/favorites/{eventTypeId}");

  #endregion

  #region General Info — feature card registry

  /// <summary>
  /// The feature-card collection for the given id; /generalinfo renders this verbatim.
  /// </summary>
  public async Task<IReadOnlyList<CardCollectionDto>> GetNavigationGeneralInfoItemsAsync(int id) =>
      await GetAsync<IReadOnlyList<CardCollectionDto>>($"generalinfo/{id}");

  #endregion

  #region General Info — catalog

  /// <summary>
  /// The complete general-info feature catalog.
  /// </summary>
  public async Task<GeneralInfoCatalogDto?> GetGeneralInfoCatalogAsync() =>
      await GetAsync<GeneralInfoCatalogDto>("generalinfo/catalog");

  #endregion
}
