namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// The channel a message is sent through.
/// </summary>
public enum SendChannelEnum
{
    None,
    Sms,
    Email,
}
