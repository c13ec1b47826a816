namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A support ticket.
/// </summary>
public class SupportTicketDto
{
    public int Id { get; set; }
    public string Subject { get; set; } = string.Empty;
    public SupportTicketStatusEnum Status { get; set; }
    public bool IsDirect { get; set; }
    public int? AssignedAgentUserDirectoryId { get; set; }
    public string? AssignedAgentDisplayName { get; set; }
    /// <summary>Messages on the ticket the current user has not read.</summary>
    public int NumUnread { get; set; }
    public DateTimeOffset LastActivityTime { get; set; }
    public string? LastMessagePreview { get; set; }
    public DateTimeOffset CreateTime { get; set; }
    public string? OpenedByDisplayName { get; set; }
}
