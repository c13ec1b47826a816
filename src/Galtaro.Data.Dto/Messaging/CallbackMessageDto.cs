/*
 * Holds one SMS status callback tagged with a tenant key, carrying message and account ids, sender
 * and recipient, status values and error details. Every string starts empty rather than null, and
 * only DateReceived may be null.
 */
namespace Galtaro.Data.Dto.Messaging;

public class CallbackMessageDto
{
    public DateTimeOffset? DateReceived { get; set; }
    public string TenantKey { get; set; } = string.Empty;
    public string SmsSid { get; set; } = string.Empty;
    public string SmsStatus { get; set; } = string.Empty;
    public string MessageStatus { get; set; } = string.Empty;
    public string To { get; set; } = string.Empty;
    public string MessagingServiceSid { get; set; } = string.Empty;
    public string MessageSid { get; set; } = string.Empty;
    public string AccountSid { get; set; } = string.Empty;
    public string From { get; set; } = string.Empty;
    public string ApiVersion { get; set; } = string.Empty;
    public string ErrorCode { get; set; } = string.Empty;
    public string ErrorMessage { get; set; } = string.Empty;
}
