namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A file attached to a support ticket message.
/// </summary>
public class SupportTicketMessageAttachmentDto
{
    public int Id { get; set; }
    public int TicketId { get; set; }
    public int MessageId { get; set; }
    /// <summary>The attached file's name as shown under the message.</summary>
    public string DisplayName { get; set; } = string.Empty;
}
