/*
 * Email sender choices grouped into optional Transactional, Marketing and Mine slots.
 * NeedsReconnect, together with the Reconnect details, marks a sender whose connection has to be
 * renewed.
 */
using Galtaro.Data.Dto.Reporting;

namespace Galtaro.Data.Dto.Messaging;

public sealed class EmailSenderOptionDto
{
    public EmailFromEnum From { get; set; }
    public int ChannelId { get; set; }
    public string Address { get; set; } = string.Empty;
    public string? Name { get; set; }
    public bool NeedsReconnect { get; set; }
    public ReportEmailReconnectDto? Reconnect { get; set; }
}

public sealed class EmailSenderOptionsDto
{
    public EmailSenderOptionDto? Transactional { get; set; }
    public EmailSenderOptionDto? Marketing { get; set; }
    public EmailSenderOptionDto? Mine { get; set; }
}
