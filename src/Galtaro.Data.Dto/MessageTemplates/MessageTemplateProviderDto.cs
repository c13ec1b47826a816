namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// A provider templates are written for: its fields and the send contexts it supports.
/// </summary>
public class MessageTemplateProviderDto
{
    public ProviderKey Key { get; set; }
    public string? DisplayName { get; set; }
    public string? EntityName { get; set; }
    public TemplateCategory Category { get; set; }
    public TemplateSendContexts SupportedContexts { get; set; }
    public List<MessageTemplateFieldDto> Fields { get; set; } = new();
}
