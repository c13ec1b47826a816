using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;

namespace Galtaro.Data.Dto.CustomFields
{
    /// <summary>
    /// Transport object that links a custom field instance to a target.
    /// </summary>
    public class CustomFieldLinkDto
    {
        /// <summary>
        /// Gets or sets the custom field.
        /// </summary>
        public CustomFieldDto CustomField { get; set; } = new CustomFieldDto();

        /// <summary>
        /// Gets or sets the lookup values keyed by value and label.
        /// </summary>
        [NotMapped]
        public Dictionary<int, string>? LookupValues { get; set; }

        /// <summary>
        /// Gets or sets the field instance id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the link id.
        /// </summary>
        public int LinkId { get; set; }

        /// <summary>
        /// Gets or sets the template filter id.
        /// </summary>
        public int TemplateFilterId { get; set; }

        /// <summary>
        /// Gets or sets the template filter name.
        /// </summary>
        public string? TemplateFilterName { get; set; }

        /// <summary>
        /// Gets or sets the value associated with the field.
        /// </summary>
        public string? Value { get; set; }

        /// <summary>
        /// Gets or sets the sort order for multiple values.
        /// </summary>
        public int SortOrder { get; set; }
    }
}
