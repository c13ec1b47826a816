/*
 * Reads action-queue definitions: one queue looked up by key, and the subscription list served at
 * the ForUser route. Both parse the reply into a JsonDocument, check it and deserialize it with
 * the context's metadata.
 */
namespace Galtaro.Api.Client;

using System.Collections.Generic;
using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueueDefinitionApiClientOperation : ApiOperation, IActionQueueDefinitionApiClientOperation
{
    public async Task<ActionQueueDto> GetByKeyAsync(string key, CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.ByKey, cancellationToken, key)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureObjectProperty(document);
        return (ActionQueueDto)document.Deserialize(typeof(ActionQueueDto), ActionQueuesJsonContext.Default);
    }

    public async Task<List<ActionQueueSubscriptionDto>> GetForUserAsync(CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.ForUser, cancellationToken)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureArrayProperty(document);
        // The list path turns the checked root back into raw JSON text and deserializes it as
        // IEnumerable<ActionQueueSubscriptionDto> with typed metadata. The spread then copies the
        // result into a new List.
        return [.. JsonSerializer.Deserialize<IEnumerable<ActionQueueSubscriptionDto>>(document.RootElement.GetRawText(), ActionQueuesJsonContext.Default.IEnumerableActionQueueSubscriptionDto)];
    }
}
