using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.CustomFields;

/// <summary>
/// Base transport object for a custom field definition.
/// </summary>
public class CustomFieldDto
{
    /// <summary>
    /// Gets or sets the field name.
    /// </summary>
    [Required]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Gets or sets the editor type id.
    /// </summary>
    public int EditorTypeId { get; set; }

    /// <summary>
    /// Gets or sets the custom field id.
    /// </summary>
    public int CustomFieldId { get; set; }
}
