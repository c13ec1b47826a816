using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.KnowledgeBase;

/// <summary>
/// One structural grouping of knowledge-base content.
/// </summary>
public class KnowledgeBaseSectionDto
{
    /// <summary>Naming scheme: lowercase, alphanumeric and hyphens, starting with a letter.</summary>
    [Required]
    [RegularExpression(@"^[a-z][a-z0-9-]*$",
        ErrorMessage = "Section names must start with a lowercase letter and contain only lowercase letters, digits, and hyphens.")]
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Icon name, one of <see cref="Icons"/>; defaults to "general".
    /// </summary>
    [Required]
    public string Icon { get; set; } = "general";

    /// <summary>The fixed set of icon values.</summary>
    public static readonly IReadOnlyList<string> Icons =
        ["start", "customers", "orders", "inventory", "scheduling", "messaging", "security", "billing", "reports", "settings", "mobile", "help", "general"];

    /// <summary>
    /// Unlike Name and Icon this has no Required attribute, so an empty description passes
    /// validation.
    /// </summary>
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to 100, so a section can be set to sort before or after sections left at the
    /// default.
    /// </summary>
    public int Order { get; set; } = 100;
}
