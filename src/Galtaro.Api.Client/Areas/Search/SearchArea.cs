/*
 * Client for the search area. PostAsync posts a request to an area key and returns an
 * AdvancedSearchTokenDto, GetResultAsync reads result/{token}, and the page and column-values
 * calls post to sub-paths of the same key.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Api.Client.Areas.Search;

public class SearchArea : GaltaroTenantAreaBase
{
    public SearchArea(IAuthenticatedWebClient client) : base(client, "search") { }

    public async Task<AdvancedSearchTokenDto> PostAsync(string areaKey, object request) =>
        await base.PostAsync<AdvancedSearchTokenDto>(areaKey, request);

    public async Task<TResult> PostPageAsync<TResult>(string areaKey, object request) =>
        await base.PostAsync<TResult>($"{areaKey}/page", request);

    /// <summary>
    /// Only key is escaped. For areaKey "orders", key "a b" and scope 2 the path is
    /// "orders/values?key=a%20b&amp;scope=2"; a null scope drops the whole &amp;scope part.
    /// </summary>
    public async Task<SearchColumnValuesDto> PostColumnValuesAsync(
        string areaKey, string key, int? scope, object request) =>
        await base.PostAsync<SearchColumnValuesDto>(
            $"{areaKey}/values?key={Uri.EscapeDataString(key)}{(scope is { } scopeValue ? $"&scope={scopeValue}" : string.Empty)}",
            request);

    public async Task<TResult> GetResultAsync<TResult>(string token) =>
        await base.GetAsync<TResult>($"result/{token}");
}
