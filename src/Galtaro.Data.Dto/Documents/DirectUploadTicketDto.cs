/*
 * Returns a Guid key, an upload URL, an expiry time and a dictionary of headers, which starts
 * empty rather than null.
 */
namespace Galtaro.Data.Dto.Documents;

public class DirectUploadTicketDto
{
    public Guid UploadKey { get; set; }
    public string UploadUrl { get; set; } = string.Empty;
    public DateTimeOffset ExpiresUtc { get; set; }
    public Dictionary<string, string> Headers { get; set; } = new();
}
