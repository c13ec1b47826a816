namespace Galtaro.Data.Dto.KnowledgeBase;

/// <summary>
/// A knowledge base article without its body. Capabilities lists the capability names it is shown to; empty means everyone.
/// </summary>
public class KnowledgeBaseArticleSummaryDto
{
    public string Slug { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string? Section { get; set; }
    public string Text { get; set; } = string.Empty;
    public List<string> Tags { get; set; } = new();
    public List<string> Capabilities { get; set; } = new();
    public bool IsPublished { get; set; }
    public int? PopularOrder { get; set; }
    public DateTime UpdatedDate { get; set; }
}
