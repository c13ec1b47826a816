namespace Galtaro.Data.Dto.Messaging;

/// <summary>
/// The SMS character encoding a text needs.
/// </summary>
public enum SmsEncoding
{
    Gsm7,
    Ucs2,
}
