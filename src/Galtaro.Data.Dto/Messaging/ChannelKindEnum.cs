namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// The kind of a messaging channel.
/// </summary>
public enum ChannelKindEnum
{
    Sms,
    Email,
}
