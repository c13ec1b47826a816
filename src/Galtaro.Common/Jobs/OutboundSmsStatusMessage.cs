using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Common.Jobs;

/// <summary>
/// Service Bus message that asks the messaging service to publish an outbound SMS message status change.
/// Sent to the outbound-sms-status queue.
/// </summary>
/// <param name="TenantKey">Tenant that owns the message status event.</param>
/// <param name="ChannelId">Channel id associated with the status event.</param>
/// <param name="Message">Message body and status details to publish.</param>
/// <param name="ChannelNumber">Optional channel number to restore before publishing from the messaging service.</param>
public sealed record OutboundSmsStatusMessage(
    string TenantKey,
    int ChannelId,
    MessageDto Message,
    string? ChannelNumber = null)
{
}
