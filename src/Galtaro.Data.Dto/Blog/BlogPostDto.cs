/*
 * A blog post summary extended with its rendered HTML body, empty by default.
 */
namespace Galtaro.Data.Dto.Blog;

public class BlogPostDto : BlogPostSummaryDto
{
    public string Html { get; set; } = string.Empty;
}
