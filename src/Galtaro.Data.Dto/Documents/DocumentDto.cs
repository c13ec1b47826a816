/*
 * Describes one document: its int Id and Guid Key, name and description, content type and size,
 * storage kind, optional external URL, thumbnail and processed flags, optional pixel dimensions,
 * and link fields with page counts.
 */
namespace Galtaro.Data.Dto.Documents;

public class DocumentDto
{
    public int Id { get; set; }
    public Guid Key { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
    public string? ContentType { get; set; }
    public long? FileSize { get; set; }
    /// <summary>
    /// Defaults to Blob, so a newly built instance reports Blob storage until StorageType is set.
    /// </summary>
    public DocumentStorageType StorageType { get; set; } = DocumentStorageType.Blob;
    public string? ExternalUrl { get; set; }
    public bool HasThumbnail { get; set; }
    public bool Processed { get; set; }
    public int? Width { get; set; }
    public int? Height { get; set; }
    public DateTime CreateTime { get; set; }

    public string? Url { get; set; }
    public string? ThumbnailUrl { get; set; }
    public string? PreviewUrl { get; set; }
    public int PreviewPageCount { get; set; }
    public int PageCount { get; set; }
}
