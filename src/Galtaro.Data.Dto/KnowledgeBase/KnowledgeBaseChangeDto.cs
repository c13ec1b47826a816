/*
 * One dated knowledge-base change entry with its summary text.
 */
namespace Galtaro.Data.Dto.KnowledgeBase;

public class KnowledgeBaseChangeDto
{
    public DateTime Date { get; set; }

    public string Summary { get; set; } = string.Empty;

    public string? Ticket { get; set; }
}
