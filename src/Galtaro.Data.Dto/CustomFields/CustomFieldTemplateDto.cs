namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Represents a custom field template assigned to a field selection filter.
/// CustomFieldId mirrors <see cref="CustomFieldDto.CustomFieldId"/> on the
/// associated column.
/// </summary>
public sealed record CustomFieldTemplateDto
{
    /// <summary>Initializes a new instance of the <see cref="CustomFieldTemplateDto"/> class.</summary>
    public CustomFieldTemplateDto()
    {
        // Defaults to empty so a template built with only ids still has a non-null name. An
        // initializer that sets CustomFieldName runs after this and overrides it.
        CustomFieldName = string.Empty;
    }

    /// <summary>Gets the template id for association.</summary>
    public int Id { get; init; }

    /// <summary>Gets the id of field selection filter record.</summary>
    public int FilterId { get; init; }

    /// <summary>Gets the custom field definition id.</summary>
    public int CustomFieldId { get; init; }

    /// <summary>Gets the human-readable name of the custom field.</summary>
    public string CustomFieldName { get; init; }

    /// <summary>Gets the sort order for the template.</summary>
    public int SortOrder { get; init; }
}
