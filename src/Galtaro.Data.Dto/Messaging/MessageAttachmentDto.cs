/*
 * Describes one media attachment, exposing MediaUrl as IHasUrl's Url and defaulting to an empty
 * link of generic binary type.
 */
namespace Galtaro.Data.Dto.Messaging;

public record MessageAttachmentDto : IHasUrl
{
    public int Id { get; set; }
    public string MediaUrl { get; set; }
    public string MediaType { get; set; }
    public string Url => MediaUrl;

    public MessageAttachmentDto()
    {
        MediaUrl = string.Empty;
        MediaType = "application/octet-stream";
    }
}
