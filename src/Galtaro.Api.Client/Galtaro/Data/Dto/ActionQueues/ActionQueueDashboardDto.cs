/*
 * Wraps the dashboard rows; Queues starts empty, so JSON without it still yields a list.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueDashboardDto
{
    public List<ActionQueueDashboardRowDto> Queues { get; set; } = [];
}
