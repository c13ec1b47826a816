using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// Consent category of a message and of a template.
/// None means "may never be sent"; Both covers Transactional and Marketing together.
/// </summary>
public enum MessageTypeFlags : byte
{
    /// <summary>
    /// Values are bits: Both equals Transactional | Marketing, and Allows depends on that.
    /// </summary>
    None = 0,
    Transactional = 1,
    Marketing = 2,
    Both = 3
}

public static class MessageTypeFlagsExtensions
{
    /// <summary>
    /// Only Marketing maps to Marketing; every other category becomes Transactional.
    /// </summary>
    public static MessageTypeFlags ToMessageType(this TemplateCategory category) => category switch
    {
        TemplateCategory.Marketing => MessageTypeFlags.Marketing,
        _ => MessageTypeFlags.Transactional,
    };

    /// <summary>
    /// Both and None both collapse to Transactional, so a flags value does not survive a round trip
    /// through TemplateCategory.
    /// </summary>
    public static TemplateCategory ToCategory(this MessageTypeFlags type) => type switch
    {
        MessageTypeFlags.Marketing => TemplateCategory.Marketing,
        _ => TemplateCategory.Transactional,
    };

    /// <summary>
    /// The signup-time OptIn bit this category is checked against. Anything other than Marketing
    /// resolves to the Transactional bit.
    /// </summary>
    public static OptInStatusEnum OptInBit(this MessageTypeFlags type) => type switch
    {
        MessageTypeFlags.Marketing => OptInStatusEnum.Marketing,
        _ => OptInStatusEnum.Transactional,
    };

    /// <summary>
    /// True only for exactly one category; None and Both give false.
    /// </summary>
    public static bool IsSingle(this MessageTypeFlags type)
        => type is MessageTypeFlags.Transactional or MessageTypeFlags.Marketing;

    /// <summary>
    /// Whether a setting of <paramref name="allowed"/> may receive a message of this category.
    /// <see cref="MessageTypeFlags.None"/> is never allowed.
    /// </summary>
    public static bool Allows(this MessageTypeFlags allowed, MessageTypeFlags type)
        => type != MessageTypeFlags.None && (allowed & type) == type;
    
    /// <summary>
    /// None and any undefined value give "no".
    /// </summary>
    public static string Label(this MessageTypeFlags type) => type switch
    {
        MessageTypeFlags.Transactional => "Transactional",
        MessageTypeFlags.Marketing => "Marketing",
        MessageTypeFlags.Both => "Transactional and Marketing",
        _ => "no"
    };
}
