/*
 * Links an order and a document by their ids and carries the document itself, which starts as an
 * empty DocumentDto.
 */
namespace Galtaro.Data.Dto.Documents;

public class OrderDocumentDto
{
    public int OrderDocumentId { get; set; }
    public int OrderId { get; set; }
    /// <summary>
    /// Separate from Document.Id; nothing in this class keeps the two equal.
    /// </summary>
    public int DocumentId { get; set; }
    public DocumentDto Document { get; set; } = new();
}
