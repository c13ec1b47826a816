/*
 * Carries one message of a support ticket: who sent it, its body and its creation time, plus an
 * attachments list that starts empty rather than null.
 */
namespace Galtaro.Data.Dto.Support;

/// <summary>
/// One message of a support ticket.
/// </summary>
public class SupportTicketMessageDto
{
    public int Id { get; set; }
    public int TicketId { get; set; }
    public SupportSenderKindEnum SenderKind { get; set; }
    public string? SenderDisplayName { get; set; }
    public string Body { get; set; } = string.Empty;
    public DateTimeOffset CreateTime { get; set; }
    public List<SupportTicketMessageAttachmentDto> Attachments { get; set; } = new();
}
