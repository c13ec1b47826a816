namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// Whether an e-mail channel is a user mailbox or a platform channel.
/// </summary>
public enum EmailChannelPurposeEnum
{
    Mailbox,
    Platform,
}
