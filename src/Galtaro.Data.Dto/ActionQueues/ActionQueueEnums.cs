/*
 * Enums for action queues: how items are handed out, an item's status and type, the effect of an
 * action, and the client behaviour it triggers.
 */
namespace Galtaro.Data.Dto.ActionQueues
{
    public enum ActionQueueDistributionModeEnum : byte
    {
        RoundRobin = 1,
        AssignedList = 2
    }

    /// <summary>
    /// Open is 0, so a new default status is Open.
    /// </summary>
    public enum ActionQueueItemStatusEnum : byte
    {
        Open = 0,
        Claimed = 1,
        Snoozed = 2,
        Finished = 3
    }

    public enum ActionQueueItemTypeEnum : byte
    {
        Generic = 0,
        Entity = 1,
        Order = 2,
        Event = 3,
        Payment = 4,
        Opportunity = 5,

        /// <summary>
        /// An item type this client does not know; never offered for a queue.
        /// </summary>
        Unknown = byte.MaxValue
    }

    /// <summary>
    /// None is 0, the default effect.
    /// </summary>
    public enum ActionQueueEffectEnum : byte
    {
        None = 0,
        Finish = 1,
        Snooze = 2,
        Release = 3,
        Claim = 4
    }

    /// <summary>
    /// Unlike the other enums in this namespace, this one is int-backed, not byte-backed.
    /// </summary>
    public enum ActionQueueClientBehaviorEnum
    {
        None = 0,
        OpenRecord = 1,
        Dial = 2,
        Schedule = 3,
        Renew = 4,
        Text = 5
    }
}
