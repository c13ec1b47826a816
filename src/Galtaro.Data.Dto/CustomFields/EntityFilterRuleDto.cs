using Galtaro.Data.Dto.CustomFields.Enums;

namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Represents a single filter rule.
/// </summary>
public sealed record EntityFilterRuleDto
{
    /// <summary>Initializes a new instance of the <see cref="EntityFilterRuleDto"/> class.</summary>
    public EntityFilterRuleDto()
    {
        // The cached reference name may not be supplied. Empty keeps it non-null until a caller
        // sets it in an initializer, which runs after this constructor.
        RefName = string.Empty;
    }

    /// <summary>
    /// Gets the rule id.
    /// </summary>
    public int Id { get; init; }

    /// <summary>
    /// Gets the discriminator kind.
    /// </summary>
    public EntityFilterRuleKind Kind { get; init; }

    /// <summary>
    /// Gets the referenced id.
    /// </summary>
    public int RefId { get; init; }

    /// <summary>
    /// Gets the cached reference name.
    /// </summary>
    public string RefName { get; init; }

    /// <summary>
    /// Gets a value indicating whether the rule is negated.
    /// </summary>
    public bool IsNot { get; init; }
}
