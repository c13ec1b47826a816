namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A new support ticket, to an agent group or direct.
/// </summary>
public class CreateSupportTicketDto
{
    public string Subject { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
    public int? TargetAgentGroupId { get; set; }
    public bool IsDirect { get; set; }
}
