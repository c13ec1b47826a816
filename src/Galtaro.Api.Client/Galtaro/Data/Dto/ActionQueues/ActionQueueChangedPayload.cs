/*
 * Carries a change reason plus a queue id that may be null.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public class ActionQueueChangedPayload
{
    public string? QueueId { get; set; }

    public string Reason { get; set; } = null!;
}
