namespace Galtaro.Common.Documents;

/// <summary>
/// Issues direct (pre-authenticated) upload targets and commits the uploaded bytes.
/// Backs Azure direct blob upload — see docs/INFRA/AZURE-BLOB-DIRECT-UPLOAD.md.
/// </summary>
public interface IDirectUploadStore
{
    /// <summary>
    /// Issue a short-lived target to upload one file to a per-tenant staging area.
    /// The bytes go straight to blob storage; the app never sees them.
    /// </summary>
    /// <param name="environmentId">The tenant issuing the target.</param>
    /// <param name="ttl">How long the target stays valid (e.g. 30 minutes).</param>
    /// <param name="ct">A token to cancel the operation.</param>
    /// <returns>The target: a signed PUT URL plus any headers the client must send.</returns>
    Task<DirectUploadTarget> CreateUploadTargetAsync(int environmentId, TimeSpan ttl, CancellationToken ct = default);

    /// <summary>
    /// Read back the size of a staged upload the client PUT directly, or null if
    /// nothing was uploaded for that key. Lets the caller validate the file (e.g.
    /// size cap) before committing it as a document.
    /// </summary>
    /// <param name="environmentId">The tenant the upload was issued for.</param>
    /// <param name="uploadKey">The key returned by <see cref="CreateUploadTargetAsync"/>.</param>
    /// <param name="ct">A token to cancel the operation.</param>
    Task<long?> GetStagedSizeAsync(int environmentId, Guid uploadKey, CancellationToken ct = default);

    /// <summary>
    /// Copy the staged upload into place at the document's canonical path (the
    /// original upload's <see cref="DocumentLocation.Path"/>), apply the server CSL, and
    /// remove the staging copy. After this the object is committed; the
    /// document-thumbnailing worker picks it up to generate thumbnails and previews.
    /// </summary>
    /// <param name="environmentId">The tenant owning the upload.</param>
    /// <param name="uploadKey">The key returned by <see cref="CreateUploadTargetAsync"/>.</param>
    /// <param name="target">Where to commit the file.</param>
    /// <param name="contentType">The MIME the client declared (must match the signed value).</param>
    /// <param name="ct">A token to cancel the operation.</param>
    Task CommitStagedAsync(
        int environmentId, Guid uploadKey, DocumentLocation target, string contentType, CancellationToken ct = default);

    /// <summary>Delete a staged upload (cleanup after a failed or a cancelled upload).</summary>
    Task DeleteStagedAsync(int environmentId, Guid uploadKey, CancellationToken ct = default);
}
