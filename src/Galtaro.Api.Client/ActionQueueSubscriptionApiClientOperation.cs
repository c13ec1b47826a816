/*
 * Fetches one page of items from a queue. The DataVersionDto is written as the JSON body, while
 * the paging values, queue key, optional outcome list and optional status go to the client as
 * extra arguments. The reply is deserialized into a PagedResult<ActionQueueItemDto>.
 */
namespace Galtaro.Api.Client;

using System.Collections.Generic;
using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueueSubscriptionApiClientOperation : ApiOperation, IActionQueueSubscriptionApiClientOperation
{
    /// <summary>
    /// outcomes and status may be null and are passed through unchanged; the client decides how a
    /// null filter is sent.
    /// </summary>
    public async Task<PagedResult<ActionQueueItemDto>> GetItemsAsync(DataVersionDto data, string queueKey, List<Outcome>? outcomes, ActionQueueItemStatusEnum? status, int rowOffset, int fetchCount, CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, data), ActionQueueRouteParams.Items, cancellationToken, rowOffset, fetchCount, queueKey, outcomes, status)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureObjectProperty(document);
        return (PagedResult<ActionQueueItemDto>)document.Deserialize(typeof(PagedResult<ActionQueueItemDto>), ActionQueuesJsonContext.Default);
    }
}
