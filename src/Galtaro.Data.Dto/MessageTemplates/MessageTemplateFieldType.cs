namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// The kind of value a template field inserts.
/// </summary>
public enum MessageTemplateFieldType
{
    /// <summary>Plain text, inserted as is.</summary>
    Text,
    Date,
    DateTime,
    Currency,
    Decimal,
    Numeric,
}
