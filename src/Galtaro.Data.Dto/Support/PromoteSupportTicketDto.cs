namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A direct conversation promoted to a ticket for an agent group.
/// </summary>
public class PromoteSupportTicketDto
{
    public string Subject { get; set; } = string.Empty;
    public int? TargetAgentGroupId { get; set; }
}
