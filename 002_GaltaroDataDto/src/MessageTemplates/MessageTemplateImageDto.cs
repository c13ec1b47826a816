namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// An image used in e-mail templates.
/// </summary>
public class MessageTemplateImageDto
{
    public int Id { get; set; }
}
