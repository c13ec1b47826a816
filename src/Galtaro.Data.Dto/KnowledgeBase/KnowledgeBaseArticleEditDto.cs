namespace Galtaro.Data.Dto.KnowledgeBase;

/// <summary>
/// A knowledge base article as edited (Markdown source), with the change note to save it under.
/// </summary>
public class KnowledgeBaseArticleEditDto
{
    public string Slug { get; set; } = string.Empty;
    public string? NewSlug { get; set; }
    public string Title { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string? Section { get; set; }
    public int Order { get; set; }
    public int? PopularOrder { get; set; }
    public List<string> Tags { get; set; } = new();
    public List<string> Capabilities { get; set; } = new();
    public bool IsPublished { get; set; }
    public string Markdown { get; set; } = string.Empty;
    public List<string> Images { get; set; } = new();
    public string? ChangeSummary { get; set; }
    public string? ChangeTicket { get; set; }
}
