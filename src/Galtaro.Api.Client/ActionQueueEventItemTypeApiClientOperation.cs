/*
 * Client calls tied to action-queue item types: reading the action descriptors for a type, posting
 * a type to the invalidate route, and listing query keys. The two reads check the parsed document
 * and turn its root back into raw JSON text. They deserialize that text as an IEnumerable with the
 * context's typed metadata and copy it into a List. The post sends the type string as its JSON
 * body and returns once the request completes.
 */
namespace Galtaro.Api.Client;

using System.Collections.Generic;
using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueueEventItemTypeApiClientOperation : ApiOperation, IActionQueueEventItemTypeApiClientOperation
{
    public async Task<List<ActionQueueActionDescriptorDto>> GetActionDescriptorsAsync(string itemType, CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.ArchetypeActions, cancellationToken, itemType)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureArrayProperty(document);
        // GetRawText gives the root as a string, so the array is parsed a second time. The
        // JsonDocument serves only for the check.
        return [.. JsonSerializer.Deserialize<IEnumerable<ActionQueueActionDescriptorDto>>(document.RootElement.GetRawText(), ActionQueuesJsonContext.Default.IEnumerableActionQueueActionDescriptorDto)];
    }

    public async Task InvalidateItemType(string itemType, CancellationToken cancellationToken)
    {
        await client
            .PostBytesAsTask((writer) => provider.Serializers[ContentTypeNames.JSON].WriteByteObject(writer, itemType), ActionQueueRouteParams.InvalidateArchetype, cancellationToken)
            .ConfigureAwait(false);
    }

    public async Task<List<ActionQueueQueryInfoDto>> ListQueryKeys(CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.QueryKeys, cancellationToken)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureArrayProperty(document);
        return [.. JsonSerializer.Deserialize<IEnumerable<ActionQueueQueryInfoDto>>(document.RootElement.GetRawText(), ActionQueuesJsonContext.Default.IEnumerableActionQueueQueryInfoDto)];
    }
}
