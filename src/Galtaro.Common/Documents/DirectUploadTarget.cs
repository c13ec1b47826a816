namespace Galtaro.Common.Documents;

/// <summary>
/// A short-lived, pre-authenticated direct upload target: a signed PUT URL plus any
/// headers the client must send. Lets a client upload a larger file straight to blob
/// storage without sending the bytes through the app.
/// </summary>
public sealed record DirectUploadTarget(
    Guid UploadKey, string Url, IReadOnlyDictionary<string, string> Headers, DateTimeOffset ExpiresUtc);
