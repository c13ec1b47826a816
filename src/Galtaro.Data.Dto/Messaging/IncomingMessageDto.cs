/*
 * Carries the fields of one inbound text message as mutable properties, with the tenant key
 * alongside the sender, recipient, location, status, identifier and media details. Every string
 * property starts as an empty string rather than null. DateReceived is the only value that can be
 * absent, and the two media arrays start empty.
 */
namespace Galtaro.Data.Dto.Messaging
{
    public class IncomingMessageDto
    {
        public string TenantKey { get; set; } = string.Empty;
        public string ToCountry { get; set; }=string.Empty;
        public string ToState { get; set; }=string.Empty;
        public string SmsMessageSid { get; set; }=string.Empty;
        public string ToCity { get; set; }=string.Empty;

        public DateTimeOffset? DateReceived { get; set; }

        public string FromZip { get; set; }=string.Empty;
        public string SmsSid { get; set; }=string.Empty;
        public string FromState { get; set; }=string.Empty;
        public string SmsStatus { get; set; }=string.Empty;
        public string FromCity { get; set; }=string.Empty;
        public string Body { get; set; }=string.Empty;
        public string FromCountry { get; set; }=string.Empty;
        public string To { get; set; }=string.Empty;
        public string MessagingServiceSid { get; set; }=string.Empty;
        public string ToZip { get; set; }=string.Empty;
        /// <summary>
        /// A count held as a number, while NumSegments and ReferralNumMedia stay text; nothing here
        /// keeps it in step with the MediaUrls length.
        /// </summary>
        public int NumMedia { get; set; }
        public string NumSegments { get; set; }=string.Empty;
        public string ReferralNumMedia { get; set; }=string.Empty;
        public string MessageSid { get; set; }=string.Empty;
        public string AccountSid { get; set; }=string.Empty;
        public string From { get; set; }=string.Empty;
        public string ApiVersion { get; set; }=string.Empty;

        /// <summary>
        /// Shared empty arrays let callers enumerate without a null check unless null is assigned
        /// later.
        /// </summary>
        public string[] MediaUrls { get; set; } = Array.Empty<string>();
        public string[] MediaContentTypes { get; set; } = Array.Empty<string>();

    }
}
