/*
 * Carries a file name, an optional content type and an optional description; FileName starts as an
 * empty string rather than null.
 */
namespace Galtaro.Data.Dto.Documents;

public class CompleteDirectUploadRequest
{
    public string FileName { get; set; } = string.Empty;

    public string? ContentType { get; set; }

    public string? Description { get; set; }
}
