namespace Galtaro.Common.Jobs;

/// <summary>
/// Service Bus message that asks the messaging service to send a support broadcast.
/// Never processed in the core tenant database; always enqueued to the support tenant queue.
/// </summary>
/// <param name="BroadcastId">The supportbroadcast row id to fan out and send.</param>
public sealed record SupportBroadcastSendMessage(int BroadcastId)
{
}

/// <summary>
/// Service Bus message that asks a core deployment to record learning-center delivery for one support broadcast.
/// </summary>
/// <param name="BroadcastId">The supportbroadcast row id the user participated in.</param>
/// <param name="UserDirectoryId">The central userdirectory row id that received the broadcast content.</param>
public sealed record SupportBroadcastDeliveredMessage(int BroadcastId, int UserDirectoryId)
{
}
