/*
 * Records a claim linking a queue, a user and a group by id to the time it was claimed.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueClaimDto
{
    public string Id { get; set; } = null!;

    public string QueueId { get; set; } = null!;

    public string UserId { get; set; } = null!;

    public string GroupId { get; set; } = null!;

    public DateTime ClaimedAt { get; set; }
}
