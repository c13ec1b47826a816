namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// One attachment to compose as a MIME part.
/// </summary>
public sealed class EmailAttachmentDto
{
    /// <summary>Content-ID for inline parts; <c>null</c> for a regular attachment.</summary>
    public string? ContentId { get; set; }

    /// <summary>File name presented to the recipient.</summary>
    public string FileName { get; set; } = string.Empty;

    /// <summary>MIME content type.</summary>
    public string ContentType { get; set; } = "application/octet-stream";

    /// <summary>The raw bytes.</summary>
    public byte[] Content { get; set; } = [];
}
