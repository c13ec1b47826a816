/*
 * Holds one stored message record as mutable properties: provider identifiers, numbers, segment
 * and media counts, pricing, error details and timestamps. It also links the message to its
 * conversation, user, template and trigger by id, with their display names. Direction, AccountSid,
 * Status and MessagingServiceSid have no initializer.
 */
namespace Galtaro.Data.Dto.Messaging
{
    public class MessageResourceDto
    {
        public int Id { get; set; }
        public string? Sid { get; set; }
        public int SmsConversationId { get; set; }
        public string? AccessorKey { get; set; }
        public string? Body { get; set; }
        /// <summary>
        /// Held as a byte, so only counts from 0 to 255 fit; NumMedia below has the same range.
        /// </summary>
        public byte NumSegments { get; set; }
        public string Direction { get; set; }
        public string? FromNumber { get; set; }
        public string? ToNumber { get; set; }
        public DateTimeOffset? DateUpdated { get; set; }
        /// <summary>
        /// Nullable so that a missing price stays distinct from zero; its unit is kept separately
        /// in PriceUnit.
        /// </summary>
        public decimal? Price { get; set; }
        public string? ErrorMessage { get; set; }
        public string? ResourceUri { get; set; }
        public string AccountSid { get; set; }
        public byte NumMedia { get; set; }
        public string Status { get; set; }
        public string MessagingServiceSid { get; set; }
        public DateTimeOffset? DateSent { get; set; }
        public DateTimeOffset? DateCreated { get; set; }
        public int? ErrorCode { get; set; }
        public string? PriceUnit { get; set; }
        public string? ApiVersion { get; set; }
        public string? SubResourceUris { get; set; }
        public int? UserId { get; set; }
        public int? TemplateId { get; set; }
        public string? TemplateName { get; set; }
        public int? TriggerId { get; set; }
        public string? TriggerName { get; set; }
        public string? ContactName { get; set; }
        public string? UserName { get; set; }
    }
}
