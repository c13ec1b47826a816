using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.KnowledgeBase;

/// <summary>
/// A single article — carries the body HTML on top of the summary fields.
/// </summary>
public class KnowledgeBaseArticleDto : KnowledgeBaseArticleSummaryDto
{
    /// <summary>
    /// A host under the reserved invalid top-level domain, so links on it never reach a real
    /// server.
    /// </summary>
    public const string ArticleLinkHost = "kb-articles.galtaro.invalid";

    /// <summary>
    /// The article body as HTML.
    /// </summary>
    [Required]
    public string Html { get; set; } = string.Empty;
}
