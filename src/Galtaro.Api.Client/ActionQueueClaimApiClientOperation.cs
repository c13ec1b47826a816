/*
 * Client calls for action-queue claims: one paged read of a user's claims and three bulk writes
 * that claim, release or reassign items. The read parses the reply into a JsonDocument, checks it
 * and deserializes a PagedResult through the context. The writes only post a JSON body and await
 * completion; no response value is read.
 */
namespace Galtaro.Api.Client;

using System.Collections.Generic;
using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueueClaimApiClientOperation : ApiOperation, IActionQueueClaimApiClientOperation
{
    public async Task<PagedResult<ActionQueueClaimDto>> GetClaimsByUserAsync(string userId, int rowOffset, int fetchCount, CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.ClaimsByUser, cancellationToken, rowOffset, fetchCount, ActionQueueRouteParams.ClaimUserId, userId)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureObjectProperty(document);
        return (PagedResult<ActionQueueClaimDto>)document.Deserialize(typeof(PagedResult<ActionQueueClaimDto>), ActionQueuesJsonContext.Default);
    }

    public async Task ClaimMultipleAsync(DataVersionDto data, IEnumerable<string> pairs, CancellationToken cancellationToken)
    {
        // The ids are copied into a List inside the writer callback. A lazy sequence is therefore
        // enumerated when the body is written, not when the method is called.
        await client
            .PostBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, pairs.ToList()), ActionQueueRouteParams.Claim, cancellationToken)
            .ConfigureAwait(false);
    }

    public async Task ReleaseMultipleAsync(DataVersionDto data, IEnumerable<string> itemIds, CancellationToken cancellationToken)
    {
        // Same shape as the claim call: itemIds is turned into a List when the body is written,
        // and the awaited task carries no result.
        await client
            .PostBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, itemIds.ToList()), ActionQueueRouteParams.Release, cancellationToken)
            .ConfigureAwait(false);
    }

    public async Task ReassignMultipleAsync(ActionQueueReassignRequestDto request, CancellationToken cancellationToken)
    {
        // The request DTO is serialized as it is, so it must carry everything the reassign route
        // needs.
        await client
            .PostBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, request), ActionQueueRouteParams.Reassign, cancellationToken)
            .ConfigureAwait(false);
    }
}
