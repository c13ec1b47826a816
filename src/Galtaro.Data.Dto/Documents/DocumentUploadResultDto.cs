/*
 * Reports an uploaded document's id, key, name, content type and size, and whether a thumbnail was
 * generated.
 */
namespace Galtaro.Data.Dto.Documents;

public class DocumentUploadResultDto
{
    public int DocumentId { get; set; }
    public Guid Key { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    /// <summary>
    /// Non-nullable here, unlike the long? FileSize on DocumentDto.
    /// </summary>
    public long FileSize { get; set; }
    public bool ThumbnailGenerated { get; set; }
}
