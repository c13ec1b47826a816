namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// An image used in e-mail templates.
/// </summary>
public class MessageTemplateImageDto
{
    public int Id { get; set; }

    public string FileName { get; set; } = string.Empty;

    /// <summary>The image's MIME type (image/png, image/jpeg or image/gif).</summary>
    public string ContentType { get; set; } = string.Empty;

    /// <summary>Stored size in pixels.</summary>
    public int Width { get; set; }

    public int Height { get; set; }

    public byte[] Content { get; set; } = [];
}
