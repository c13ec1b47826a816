namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// A message template with its SMS and e-mail bodies.
/// </summary>
public class MessageTemplateDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public ProviderKey ProviderKey { get; set; }
    public bool IsActive { get; set; }
    public string? SmsBody { get; set; }
    public string? EmailSubject { get; set; }
    public string? EmailBody { get; set; }
}
