namespace Galtaro.Data.Dto.Messaging.Email;

/// <summary>
/// The transport an e-mail channel sends through.
/// </summary>
public enum EmailProviderEnum
{
    None,
    Smtp,
    ImapSmtp,
    Exchange,
    ExchangeOnline,
    Microsoft365,
    Gmail,
    GoogleOAuth,
    OutlookOAuth,
    GraphMailbox,
    SendGrid,
    MailgunApi,
    MailChimp,
    Constant,
    Relay,
    Forwarding,
    Provider,
    Simulated,
}
