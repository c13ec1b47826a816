using System.Diagnostics.CodeAnalysis;

namespace Galtaro.Data.Dto.CustomFields.Enums;

/// <summary>
/// Read-side helpers over <see cref="EntityFilterRuleKind" /> + owner type.
/// </summary>
[SuppressMessage("Design", "MA0048:File name must match type name", Justification = "Filter-rule-kind helper class.")]
public static class FilterRuleKinds
{
    /// <summary>
    /// Returns the rule kinds allowed against the given owner type, in the
    /// order the filter editor should present them.
    /// </summary>
    public static IReadOnlyList<EntityFilterRuleKind> For(CustomFieldOwnerType owner) => owner switch
    {
        CustomFieldOwnerType.Entity => [
            EntityFilterRuleKind.EntityType,
            EntityFilterRuleKind.EntityTag,
            EntityFilterRuleKind.EntityGroup
        ],
        CustomFieldOwnerType.Event => [
            EntityFilterRuleKind.EventCategory,
            EntityFilterRuleKind.EventType
        ],
        CustomFieldOwnerType.OrderItem => [
            EntityFilterRuleKind.Product,
            EntityFilterRuleKind.ProductCategory,
            EntityFilterRuleKind.ProductTag
        ],
        _ => []
    };

    /// <summary>
    /// Returns true when the rule kind supports the IsNot variant.
    /// </summary>
    public static bool SupportsIsNot(EntityFilterRuleKind kind) =>
        (int)kind < 20;
}
