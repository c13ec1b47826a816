/*
 * Wraps a document with the parent type and id it is listed under; Document starts as an empty
 * DocumentDto.
 */
namespace Galtaro.Data.Dto.Documents;

public class DocumentListItemDto
{
    public DocumentParentType ParentType { get; set; }
    public int ParentId { get; set; }
    public DocumentDto Document { get; set; } = new();
}
