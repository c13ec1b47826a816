namespace Galtaro.Common.Documents;

/// <summary>
/// An <see cref="IDocumentProvider"/> decorator applied whenever an app runs on a local
/// copy of a database: it still reads and serves bytes, downloading from whichever
/// account the row references (including documents in production blob storage) when
/// there is no local copy, but every write is refused. Writes are refused because
/// they would land in production storage while the local database's document ids point
/// at other, real documents.
/// </summary>
public sealed class ReadOnlyDocumentProvider : IDocumentProvider
{
    /// <summary>The exception message a refused write surfaces to the caller.</summary>
    public const string WriteRefusedMessage =
        "Document writes are disabled in local development: the documents live in " +
        "production storage, and a local database copy's document ids point at other, real documents there.";

    /// <summary>
    /// Only reads reach this provider. Upload and Delete are not async, so they throw at the call
    /// itself instead of returning a faulted task: the caller sees the refusal before any await,
    /// and nothing is sent to storage. GetSignedUrlAsync still passes through, so read URLs keep
    /// working.
    /// </summary>
    private IDocumentProvider inner;

    /// <param name="inner">The provider that still serves reads.</param>
    public ReadOnlyDocumentProvider(IDocumentProvider inner) => this.inner = inner;

    /// <inheritdoc />
    public string Name => inner.Name;

    /// <inheritdoc />
    public Task UploadAsync(DocumentLocation location, Stream content, string contentType,
        CancellationToken ct = default) => throw new InvalidOperationException(WriteRefusedMessage);

    /// <inheritdoc />
    public Task DeleteAsync(DocumentLocation location, CancellationToken ct = default) =>
        throw new InvalidOperationException(WriteRefusedMessage);

    /// <inheritdoc />
    public Task<Stream> DownloadAsync(DocumentLocation location, CancellationToken ct = default) =>
        inner.DownloadAsync(location, ct);

    /// <inheritdoc />
    public Task<long?> GetSizeAsync(DocumentLocation location, CancellationToken ct = default) =>
        inner.GetSizeAsync(location, ct);

    /// <inheritdoc />
    public Task<string> GetSignedUrlAsync(DocumentLocation location, TimeSpan ttl, CancellationToken ct = default) =>
        inner.GetSignedUrlAsync(location, ttl, ct);
}
