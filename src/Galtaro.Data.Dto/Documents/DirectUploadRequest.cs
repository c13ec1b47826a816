/*
 * Carries a file name, an optional content type and a Size held as a long.
 */
namespace Galtaro.Data.Dto.Documents;

public class DirectUploadRequest
{
    public string FileName { get; set; } = string.Empty;
    public string? ContentType { get; set; }
    public long Size { get; set; }
}
