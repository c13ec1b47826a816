namespace Galtaro.Common.Jobs;

/// <summary>
/// Service Bus message that asks the messaging service to dispatch one outbound SMS.
/// Sent to the outbound-sms-send queue.
/// </summary>
/// <param name="TenantKey">Tenant that owns the message.</param>
/// <param name="MessageId">Xmessage identifier of the message to dispatch.</param>
/// <param name="Attempt">Send attempt number. Advances when the retryable send subqueue is requeued and defaults to zero on first send enqueue.</param>
/// <param name="HeldChecks">Times this message has been deferred at the DST-transition hold. Defaults to zero on first enqueue.</param>
public sealed record OutboundSmsSendMessage(
    string TenantKey,
    int MessageId,
    int Attempt = 0,
    int HeldChecks = 0)
{
}
