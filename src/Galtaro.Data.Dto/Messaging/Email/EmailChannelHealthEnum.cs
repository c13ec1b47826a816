namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// Result of the last delivery test of an e-mail channel.
/// </summary>
public enum EmailChannelHealthEnum
{
    Unknown,
    NotTested,
    Pass,
    Connected,
    Fail,
    SignInFailed,
    Error,
    Throttled,
    NotConfigured,
}
