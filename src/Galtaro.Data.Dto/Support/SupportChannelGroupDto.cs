namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A support channel: a group of agents tickets are routed to.
/// </summary>
public class SupportChannelGroupDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public bool IsActive { get; set; }
    public int OpenTicketCount { get; set; }
    public List<string> MemberEmails { get; set; } = new();
}
