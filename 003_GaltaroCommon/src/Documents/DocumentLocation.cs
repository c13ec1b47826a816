namespace Galtaro.Common.Documents;

/// <summary>
/// Which object of a logical document a blob locator refers to: the original upload,
/// its converted JPEG, or the converted JPEG of the second page.
/// </summary>
public enum DocumentArtifact { Original, Converted, ConvertedPage2 }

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
