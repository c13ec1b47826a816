/*
 * Pairs a processed count with a list of per-document items, each giving a document's id, its name
 * and its byte sizes before and after.
 */
namespace Galtaro.Data.Dto.Documents;

public class DocumentBackfillResultDto
{
    /// <summary>
    /// Set on its own and not computed from Items, so nothing here keeps it equal to Items.Count.
    /// </summary>
    public int Processed { get; set; }
    public List<DocumentBackfillItemDto> Items { get; set; } = new();
}

public class DocumentBackfillItemDto
{
    public int DocumentId { get; set; }
    public string Name { get; set; } = string.Empty;
    public long BeforeBytes { get; set; }
    public long AfterBytes { get; set; }
}
