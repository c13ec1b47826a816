namespace Galtaro.Data.Dto.Support;

/// <summary>
/// A message added to a support ticket.
/// </summary>
public class SendSupportMessageDto
{
    public string Body { get; set; } = string.Empty;
}
