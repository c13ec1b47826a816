namespace Galtaro.Shell.Services.Support;

/// <summary>Fetches support attachment thumbnails and originals.</summary>
public interface ISupportAttachmentCache
{
    /// <summary>
    /// Thumbnail and original are fetched separately, both by attachment Id.
    /// </summary>
    Task<byte[]> GetThumbnailAsync(int attachmentId);

    Task<byte[]> GetOriginalAsync(int attachmentId);
}
