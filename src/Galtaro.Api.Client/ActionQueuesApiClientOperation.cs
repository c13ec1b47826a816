/*
 * Lists the queue summaries served at the ForRequester route as a List<ActionQueueSummaryDto>,
 * using a GET with no body.
 */
namespace Galtaro.Api.Client;

using System.Collections.Generic;
using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueuesApiClientOperation : ApiOperation, IActionQueuesApiClientOperation
{
    public async Task<List<ActionQueueSummaryDto>> GetQueuesAsync(CancellationToken cancellationToken)
    {        
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.ForRequester, cancellationToken)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureArrayProperty(document);
        // The collection expression copies the deserialized sequence into a new List. Callers get
        // a list that does not depend on the document, which is disposed on return.
        return [.. JsonSerializer.Deserialize<IEnumerable<ActionQueueSummaryDto>>(document.RootElement.GetRawText(), ActionQueuesJsonContext.Default.IEnumerableActionQueueSummaryDto)];
    }
}
