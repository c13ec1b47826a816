namespace Galtaro.Common.Documents;

/// <summary>
/// Absolute, client-independent locator of one document object: the environment, the
/// document, its file name, which artifact of it, and the page.
/// </summary>
public sealed record DocumentLocation(
    int EnvironmentId,
    int DocumentId,
    string FileName,
    DocumentArtifact Artifact = DocumentArtifact.Original,
    int Page = 1);
