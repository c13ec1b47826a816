namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Activity on a support ticket.
/// </summary>
public class SupportTicketActivityDto
{
}
