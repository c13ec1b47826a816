namespace Galtaro.Data.Dto.Payments;

/// <summary>
/// Sends a Pay Now link, pre-filled with an order's open balance, to one or
/// more contacts over the chosen channels. OrderId is optional — when null the
/// link is a generic customer pay link (no order prefill).
/// </summary>
public class SendPayNowLinkRequestDto
{
    public int EntityId { get; set; }
    public int? OrderId { get; set; }
    public int TemplateId { get; set; }
    public List<int> ChannelIds { get; set; } = new();
    /// <summary>
    /// Contacts are untyped strings; nothing here ties a contact to a particular channel in
    /// ChannelIds.
    /// </summary>
    public List<string> Contacts { get; set; } = new();
}

public class SendPayNowLinkResponseDto
{
    public int SentCount { get; set; }
}
