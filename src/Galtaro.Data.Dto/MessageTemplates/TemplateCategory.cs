namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// Consent category of a message template.
/// </summary>
public enum TemplateCategory
{
    Transactional,
    Marketing,
    Promotional,
}
