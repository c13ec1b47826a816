/*
 * Request and result shapes for sending a template or ad hoc message to a list of contact ids.
 * Unlike the bulk request, recipients carry no entity or context, and each result row holds only
 * the contact id, contact text, channel, sent flag and skip reason.
 */
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Data.Dto.Messaging;

public class EntitySendMessageRequestDto
{
    public int? TemplateId { get; set; }
    public string? AdHocBody { get; set; }
    public TemplateCategory? AdHocCategory { get; set; }
    public int? FromSmsNumber { get; set; }
    public EmailFromEnum? EmailFrom { get; set; }
    public List<int> ContactIds { get; set; } = new();
}

public class EntitySendMessageRecipientResultDto
{
    public int ContactId { get; set; }
    public string Contact { get; set; } = string.Empty;
    public SendChannelEnum Channel { get; set; }
    public bool Sent { get; set; }
    public string? SkippedReason { get; set; }
}

public class EntitySendMessageResultDto
{
    public int SentCount { get; set; }
    public int SkippedCount { get; set; }
    public List<EntitySendMessageRecipientResultDto> Recipients { get; set; } = new();
}
