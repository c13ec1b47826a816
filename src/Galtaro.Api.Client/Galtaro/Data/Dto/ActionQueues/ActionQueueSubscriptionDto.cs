/*
 * Records a subscription that links a queue to a user and a group by their ids.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueSubscriptionDto
{
    public string Id { get; set; } = null!;

    public string QueueId { get; set; } = null!;

    public string UserId { get; set; } = null!;

    public string GroupId { get; set; } = null!;
}
