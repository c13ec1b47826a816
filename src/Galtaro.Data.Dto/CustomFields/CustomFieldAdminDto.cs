using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Admin view of a custom field definition, including
/// the inline list options (<see cref="Values"/>) for LIST / MULTISELECT fields.
/// </summary>
public sealed record CustomFieldAdminDto
{
    /// <summary>Initializes a new instance of the <see cref="CustomFieldAdminDto"/> class.</summary>
    public CustomFieldAdminDto()
    {
        // Start with an empty list so a field with no options, such as one that is not LIST or
        // MULTISELECT, exposes zero items rather than null, and callers can enumerate it directly.
        // An object initializer that sets Values runs after this constructor and replaces the
        // default.
        Values = Array.Empty<CustomListFieldValueDto>();
    }

    /// <summary>Gets the custom field id.</summary>
    public int Id { get; init; }

    /// <summary>Gets the internal name.</summary>
    public string Name { get; init; }

    /// <summary>Gets the display caption.</summary>
    public string Caption { get; init; }

    /// <summary>Gets the presentation label.</summary>
    public string Presentation { get; init; }

    /// <summary>Gets the editor type id.</summary>
    public int EditorTypeId { get; init; }

    /// <summary>Gets a value indicating whether values are limited to a predefined list.</summary>
    public bool LimitToList { get; init; }

    /// <summary>Gets a value indicating whether this field applies to entities.</summary>
    public bool IsEntity { get; init; }

    /// <summary>Gets a value indicating whether this field applies to events.</summary>
    public bool IsEvent { get; init; }

    /// <summary>Gets a value indicating whether this field applies to order items.</summary>
    public bool IsOrderItem { get; init; }

    /// <summary>Gets a value indicating whether this field applies to pets.</summary>
    public bool IsPet { get; init; }

    /// <summary>Gets the list-option values (for LIST / MULTISELECT fields).</summary>
    public IReadOnlyList<CustomListFieldValueDto> Values { get; init; }
}
