namespace Galtaro.Common.Documents;

/// <summary>
/// Uploads, downloads, and deletes documents at a canonical, hashed container-relative
/// path. Paired with a <see cref="IDocumentRootResolver"/>, which returns the per-tenant
/// root that prefixes the <see cref="DocumentLocation.Path"/>. Each cloud (Azure, S3)
/// implements this with its native SDK; see <c>docs/DEVELOPMENT/DOCUMENT-STORAGE-PATHS.md</c>.
/// </summary>
public interface IDocumentProvider
{
    /// <summary>Provider name (e.g., "Azure", "Amazon").</summary>
    string Name { get; }

    /// <summary>Upload content to a canonical location, applying the environment's CSL.</summary>
    Task UploadAsync(DocumentLocation location, Stream content, string contentType, CancellationToken ct = default);

    /// <summary>Download content from a canonical location, decrypting via the CSL and range-routing.</summary>
    Task<Stream> DownloadAsync(DocumentLocation location, CancellationToken ct = default);

    /// <summary>Delete content at a canonical location (missing blob is not an error).</summary>
    Task DeleteAsync(DocumentLocation location, CancellationToken ct = default);

    /// <summary>The blob's size in bytes, or null when it does not exist.</summary>
    Task<long?> GetSizeAsync(DocumentLocation location, CancellationToken ct = default);

    /// <summary>A time-limited read-only URL for the blob as stored (pass-through for Azure).</summary>
    Task<string> GetSignedUrlAsync(DocumentLocation location, TimeSpan ttl, CancellationToken ct = default);
}
