/*
 * Describes a messaging channel with its counts and conversation threads, defaulting to the SMS
 * kind, both message types and no threads.
 */
using System.Collections.Immutable;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Messaging;

public record ChannelDto(int Id, string Name, string Code, string Description)
{
    /// <summary>
    /// Derived from NumUnread and kept out of JSON, so only the count is serialized.
    /// </summary>
    [JsonIgnore]
    public bool HasUnread => NumUnread > 0;
    public ChannelKindEnum Kind { get; init; } = ChannelKindEnum.Sms;
    public MessageTypeFlags MessageTypes { get; init; } = MessageTypeFlags.Both;
    public int NumMessages { get; init; }
    public int NumUnread { get; init; }
    public ImmutableList<MessageThreadDto> Conversations { get; init; } = ImmutableList<MessageThreadDto>.Empty;
}
