/*
 * Holds the private option records and a fixed table of mail-server presets for the email channel
 * editor. Each preset pairs a short identifier with SMTP and IMAP host and port defaults.
 */
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

public sealed partial class EmailChannelEditor : UserControl
{
    /// <summary>
    /// Pairs display text with an integer value, for lists whose choices map to numbers.
    /// </summary>
    private sealed record Option(string Label, int Value);

    /// <summary>
    /// Value is a short stable identifier kept separate from Label, so the display text can change
    /// without changing the identifier.
    /// </summary>
    private sealed record PresetOption(
        string Label,
        string Value,
        string SmtpHost,
        int SmtpPort,
        string ImapHost,
        int ImapPort);

    /// <summary>
    /// Every entry uses SMTP port 587 and IMAP port 993, and each identifier is distinct. The last
    /// entry, "custom", leaves both host names empty but still keeps those two default ports.
    /// </summary>
    private static readonly PresetOption[] Presets =
    [
        new("Rackspace Email (Northwind dealers)", "rackspace", "secure.emailsrvr.com", 587, "secure.emailsrvr.com", 993),
        new("Gmail (app password)", "gmail", "smtp.gmail.com", 587, "imap.gmail.com", 993),
        new("Outlook.com", "outlook", "smtp-mail.outlook.com", 587, "outlook.office365.com", 993),
        new("Office 365 (SMTP AUTH)", "office365", "smtp.office365.com", 587, "outlook.office365.com", 993),
        new("Yahoo", "yahoo", "smtp.mail.yahoo.com", 587, "imap.mail.yahoo.com", 993),
        new("Custom", "custom", string.Empty, 587, string.Empty, 993)
    ];

    /// <summary>
    /// Pairs display text with the integer owner id that the label stands for.
    /// </summary>
    private sealed record OwnerOption(string Label, int OwnerId);
}
