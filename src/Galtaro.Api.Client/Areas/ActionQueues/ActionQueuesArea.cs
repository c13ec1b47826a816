/*
 * Exposes the action queue endpoints as typed async calls over GaltaroTenantAreaBase, which is
 * built with the name "actionqueues". The calls list the caller's queues and their items, claim
 * the next item, and release, invoke or reassign an item. Others read a dashboard of claims and
 * read or edit the queue catalog. Each method only builds a path from queue and source ids and
 * forwards it, holding no state of its own.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.ActionQueues;
using Galtaro.Data.Dto;

namespace Galtaro.Api.Client.Areas.ActionQueues;

public class ActionQueuesArea : GaltaroTenantAreaBase
{
    public ActionQueuesArea(IAuthenticatedWebClient client) : base(client, "actionqueues") { }

    public Task<List<ActionQueueSummaryDto>> GetMineAsync() =>
        GetAsync<List<ActionQueueSummaryDto>>("mine");

    /// <summary>
    /// page and pageSize go as an anonymous object in the second argument instead of being
    /// interpolated into the path like the ids.
    /// </summary>
    public Task<PagedResult<ActionQueueItemDto>> GetItemsAsync(int queueId, int page, int pageSize) =>
        GetAsync<PagedResult<ActionQueueItemDto>>($"{queueId}/items", new { page, pageSize });

    /// <summary>
    /// This posts with a null body, and the nullable result lets callers find out that no item came
    /// back.
    /// </summary>
    public Task<ActionQueueItemDto?> GetNextAsync(int queueId) =>
        PostAsync<ActionQueueItemDto?>($"{queueId}/next", null);

    public Task ReleaseAsync(int queueId, int sourceId) =>
        PostAsync($"{queueId}/items/{sourceId}/release", null);

    public Task<ActionQueueInvokeResultDto> InvokeAsync(int queueId, int sourceId, ActionQueueInvokeRequestDto request) =>
        PostAsync<ActionQueueInvokeResultDto>($"{queueId}/items/{sourceId}/invoke", request);

    public Task<ActionQueueDashboardDto> GetDashboardAsync() =>
        GetAsync<ActionQueueDashboardDto>("dashboard");

    public Task<PagedResult<ActionQueueClaimDto>> GetClaimsAsync(int page, int pageSize) =>
        GetAsync<PagedResult<ActionQueueClaimDto>>("dashboard/claims", new { page, pageSize });

    /// <summary>
    /// The target user id is wrapped in a reassign request DTO to form the body; queueId and
    /// sourceId only shape the path.
    /// </summary>
    public Task ReassignAsync(int queueId, int sourceId, int toUserId) =>
        PostAsync($"{queueId}/items/{sourceId}/reassign",
            new ActionQueueReassignRequestDto { ToUserId = toUserId });

    public Task<List<ActionQueueDto>> ListCatalogAsync() =>
        GetAsync<List<ActionQueueDto>>("catalog");

    public Task<ActionQueueDto?> GetCatalogAsync(int id) =>
        GetAsync<ActionQueueDto?>($"catalog/{id}");

    public Task<List<ActionQueueActionDescriptorDto>> GetLibraryAsync() =>
        GetAsync<List<ActionQueueActionDescriptorDto>>("catalog/library");

    public Task<List<ActionQueueQueryInfoDto>> GetQueriesAsync() =>
        GetAsync<List<ActionQueueQueryInfoDto>>("catalog/queries");

    /// <summary>
    /// This uses PUT with the whole queue DTO on the catalog path and returns the DTO the server
    /// sends back.
    /// </summary>
    public Task<ActionQueueDto> SaveAsync(ActionQueueDto queue) =>
        PutAsync<ActionQueueDto>("catalog", queue);

    /// <summary>
    /// The interpolated string argument selects the base's overload that takes a path, so this call
    /// does not recurse into this int overload.
    /// </summary>
    public Task DeleteAsync(int id) =>
        DeleteAsync($"catalog/{id}");
}
