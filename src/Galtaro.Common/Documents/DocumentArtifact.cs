namespace Galtaro.Common.Documents;

/// <summary>The kinds of document artifact a provider stores.</summary>
public enum DocumentArtifact
{
    /// <summary>The original uploaded file.</summary>
    Original,

    /// <summary>The generated thumbnail (<c>-thumb.jpg</c>).</summary>
    Thumbnail,

    /// <summary>The generated preview for a page (<c>-preview-{page}.jpg</c>).</summary>
    Preview,

    /// <summary>Legacy thumbnail, unhashed flat directory (<c>{root}/{id}.jpg</c>), kept for fallback.</summary>
    LegacyThumbnail,

    /// <summary>Legacy PDF preview, unhashed flat directory (<c>{root}/{id}.pdf</c>), kept for fallback.</summary>
    LegacyPreview
}
