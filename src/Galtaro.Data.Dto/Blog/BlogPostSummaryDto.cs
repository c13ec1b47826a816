/*
 * Blog post listing data: slug, title, description, text, tags, publish state and dates, with
 * dates in the newest update optional.
 */
namespace Galtaro.Data.Dto.Blog;

/// <summary>
/// A blog post without its body.
/// </summary>
public class BlogPostSummaryDto
{
    public string Slug { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string Text { get; set; } = string.Empty;
    public List<string> Tags { get; set; } = new();
    public bool IsPublished { get; set; }
    public DateTime PublishedDate { get; set; }
    public DateTime? UpdatedDate { get; set; }
}
