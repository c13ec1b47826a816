/*
 * Lists four item kinds; with no string converter configured they serialize as the numbers 0 to 3.
 */
namespace Galtaro.Data.Dto.ActionQueues;

public enum ActionQueueItemTypeEnum
{
    Task,
    Notification,
    Message,
    Reminder
}
