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
}
