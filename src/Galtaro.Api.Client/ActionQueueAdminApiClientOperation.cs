/*
 * Fetches the action-queue dashboard counts with a GET that sends no body, then parses, checks and
 * deserializes the reply into an ActionQueueDashboardDto.
 */
namespace Galtaro.Api.Client;

using System.Text.Json;

using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.ActionQueues;

public class ActionQueueAdminApiClientOperation : ApiOperation, IActionQueueAdminApiClientOperation
{
    public async Task<ActionQueueDashboardDto> GetDashboardCountsAsync(CancellationToken cancellationToken)
    {
        using MemoryStream stream = await client
            .GetBytesAsTask(ActionQueueRouteParams.AdminDashboard, cancellationToken)
            .ConfigureAwait(false);
        using JsonDocument document = provider.Serializers[ContentTypeNames.JSON].GetJsonValue(stream);
        JsonValidator.EnsureObjectProperty(document);
        // The cast depends on ActionQueueDashboardDto having metadata in ActionQueuesJsonContext;
        // without it, Deserialize throws instead of returning.
        return (ActionQueueDashboardDto)document.Deserialize(typeof(ActionQueueDashboardDto), ActionQueuesJsonContext.Default);
    }
}
