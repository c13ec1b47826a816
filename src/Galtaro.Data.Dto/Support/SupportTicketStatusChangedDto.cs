namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A change of a support ticket's status or agent.
/// </summary>
public class SupportTicketStatusChangedDto
{
    public int TicketId { get; set; }
    public SupportTicketStatusEnum NewStatus { get; set; }
    public int? AssignedAgentUserDirectoryId { get; set; }
    public string? AssignedAgentDisplayName { get; set; }
    public DateTimeOffset ChangedTime { get; set; }
}
