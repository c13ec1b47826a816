/*
 * Request and result shapes for sending one message to many recipients. A request picks content by
 * TemplateId, or by AdHocBody with AdHocCategory, and can name an SMS number and email sender.
 * Each recipient is an entity, contact and context pair, and the result returns sent and skipped
 * totals with one row per recipient.
 */
using Galtaro.Data.Dto.MessageTemplates;

namespace Galtaro.Data.Dto.Messaging;

public class BulkSendRecipientDto
{
    public int EntityId { get; set; }
    public int ContactId { get; set; }
    public TemplateSendContexts Context { get; set; }
    public int ContextId { get; set; }
}

public class BulkSendMessageRequestDto
{
    public int? TemplateId { get; set; }
    public string? AdHocBody { get; set; }
    public TemplateCategory? AdHocCategory { get; set; }
    public int? FromSmsNumber { get; set; }
    public EmailFromEnum? EmailFrom { get; set; }
    public List<BulkSendRecipientDto> Recipients { get; set; } = new();
}

/// <summary>
/// Repeats the request recipient's EntityId, ContactId, Context and ContextId so each outcome can
/// be tied back to its input row.
/// </summary>
public class BulkSendMessageRecipientResultDto
{
    public int EntityId { get; set; }
    public int ContactId { get; set; }
    public string Contact { get; set; } = string.Empty;
    public TemplateSendContexts Context { get; set; }
    public int ContextId { get; set; }
    public SendChannelEnum Channel { get; set; }
    public bool Sent { get; set; }
    public string? SkippedReason { get; set; }
}

public class BulkSendMessageResultDto
{
    public int SentCount { get; set; }
    public int SkippedCount { get; set; }
    public List<BulkSendMessageRecipientResultDto> Recipients { get; set; } = new();
}
