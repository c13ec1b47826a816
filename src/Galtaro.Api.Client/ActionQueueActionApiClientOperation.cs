/*
 * Wraps two calls on a single action-queue item: fetching it and invoking an action on it. Each
 * method writes its input as the JSON request body through the provider's JSON serializer and
 * awaits the response bytes as a MemoryStream. It then parses them into a JsonDocument, checks the
 * document and deserializes an ActionQueueItemDto with the source-generated
 * ActionQueuesJsonContext.
 */
namespace Galtaro.Api.Client;

using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueueActionApiClientOperation : ApiOperation, IActionQueueActionApiClientOperation
{
    public async Task<ActionQueueItemDto> GetQueueItemAsync(DataVersionDto data, string queueKey, string itemId, CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, data), ActionQueueRouteParams.Item, cancellationToken, queueKey, ActionQueueRouteParams.ItemId, itemId)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureObjectProperty(document);
        // The stream and document are disposed when the method returns. That is fine because
        // Deserialize builds a new ActionQueueItemDto that holds no reference to the document.
        return (ActionQueueItemDto)document.Deserialize(typeof(ActionQueueItemDto), ActionQueuesJsonContext.Default);
    }

    public async Task<ActionQueueItemDto> InvokeActionAsync(ActionQueueInvokeRequestDto request, CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .PostBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, request), ActionQueueRouteParams.Invoke, cancellationToken)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureObjectProperty(document);
        return (ActionQueueItemDto)document.Deserialize(typeof(ActionQueueItemDto), ActionQueuesJsonContext.Default);
    }
}
