namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Activity on a support ticket.
/// </summary>
public class SupportTicketActivityDto
{
    /// <summary>What happened on the ticket.</summary>
    public string Kind { get; set; } = string.Empty;
    /// <summary>The ticket's subject; empty for a direct message.</summary>
    public string? Subject { get; set; }
}
