/*
 * Custom-field link kinds, owner kinds, editor types and entity filter rule kinds.
 */
namespace Galtaro.Data.Dto.CustomFields.Enums
{
    /// <summary>
    /// These are the same four kinds as CustomFieldOwnerType, but numbered from 1 instead of 0.
    /// </summary>
    public enum CustomFieldLinkType
    {
        Entity = 1,
        Event = 2,
        OrderItem = 3,
        Pet = 4
    }

    /// <summary>
    /// Entity is 0 here but 1 in CustomFieldLinkType, so a numeric cast between them shifts every
    /// kind.
    /// </summary>
    public enum CustomFieldOwnerType
    {
        Entity = 0,
        Event = 1,
        OrderItem = 2,
        Pet = 3
    }

    public enum EditorTypeEnum
    {
        None = 0,
        Text = 1,
        Date = 2,
        CheckBox = 3,
        Lookup = 4,
        Timespan = 5,
        Custom = 6,
        SpinEdit = 7,
        CheckedCombobox = 8,
        Signature = 9,
        RichText = 10
    }

    /// <summary>
    /// Rules are grouped by tens: entity rules run 0–2, event rules 10–11, and product rules 20–22.
    /// </summary>
    public enum EntityFilterRuleKind
    {
        // Entity-side rules
        EntityType      = 0,
        EntityTag       = 1,
        EntityGroup     = 2,

        // Event-side rules
        EventCategory   = 10,
        EventType       = 11,

        // Product rules
        Product         = 20,
        ProductCategory = 21,
        ProductTag      = 22,
    }
}
