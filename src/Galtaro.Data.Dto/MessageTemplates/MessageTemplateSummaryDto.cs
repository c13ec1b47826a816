/*
 * Lists one message template compactly: id, name, provider, active flag, whether SMS and e-mail
 * versions exist, and its MessageTypeFlags from the Messaging namespace.
 */
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// A message template as listed.
/// </summary>
public class MessageTemplateSummaryDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public ProviderKey ProviderKey { get; set; }
    public bool IsActive { get; set; }
    public bool HasSmsVersion { get; set; }
    public bool HasEmailVersion { get; set; }
    public MessageTypeFlags MessageType { get; set; }
}
