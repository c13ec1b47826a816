/*
 * Describes one signature request: ParentType sits alongside the nullable EntityId, OrderId and
 * EventId that link it to an owner, while ExternalId, RecipientEmail and Status start as empty
 * strings rather than null.
 */
using System;

namespace Galtaro.Data.Dto.ESignature;

public class SignatureRequestDto
{
    public int Id { get; set; }
    public int ParentType { get; set; }
    public int? EntityId { get; set; }
    public int? OrderId { get; set; }
    public int? EventId { get; set; }
    public string ExternalId { get; set; } = string.Empty;
    public string DocumensoEnvelopeId { get; set; }
    public int? TenantTemplateId { get; set; }
    public int? DocumentId { get; set; }
    public string RecipientEmail { get; set; } = string.Empty;
    public string RecipientName { get; set; }
    public string Status { get; set; } = string.Empty;
    public DateTime CreateTime { get; set; }
}
