namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// A field a template can insert.
/// </summary>
public class MessageTemplateFieldDto
{
    public string Name { get; set; } = string.Empty;
    public MessageTemplateFieldType FieldType { get; set; }
    public string? Example { get; set; }
    public string? DefaultFormat { get; set; }
}
