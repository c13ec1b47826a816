using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto;
using Galtaro.Shell.Presentation.Common;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

public sealed partial class EmailChannelEditor : UserControl
{
    /// <summary>
    /// A general label and value pair for picker items.
    /// </summary>
    private sealed record Option(string Label, int Value);

    /// <summary>
    /// Key is a short stable identifier kept separate from Label, so the display text can change
    /// without changing the identifier.
    /// </summary>
    private sealed record PresetOption(
        string Label,
        string Key,
        string Smtp,
        int SmtpPort,
        string Imap,
        int ImapPort);

    /// <summary>
    /// Ready-made server settings offered in the preset picker. Each entry pairs an outgoing SMTP
    /// host and port with an incoming IMAP host and port. Port 587 is the standard SMTP submission
    /// port and 993 is the standard IMAP-over-TLS port.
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
    /// An owner picker item that carries the numeric owner id beside its display label.
    /// </summary>
    private sealed record OwnerOption(string Label, int OwnerId);

    private EditorActionBar ActionBar;
    private TextBox AddressBox;
    private CheckBox AllowAutomatedBox;
    private PasswordBox ApiKeyBox;
    private TextBlock ApiKeyLabel;
    private StackPanel ApiKeyPanel;
    private TextBlock AutomatedNotice;
    private TextBox BccBox;
    private TextBox DailyCapBox;
    private TextBlock DailyCapLabel;
    private TextBox DisplayNameBox;
    private TextBlock HeaderText;
    private TextBlock HealthText;
    private Grid ImapGrid;
    private TextBox ImapHostBox;
    private TextBox ImapPortBox;
    private StackPanel ImapSmtpPanel;
    private CheckBox MarketingSenderBox;
    private ItemsControl MonitorUsersItems;
    private TextBlock MonitorsCaption;
    private StackPanel MonitorsPanel;
    private TextBox NameBox;
    private ComboBox OwnerBox;
    private TextBox PacingBox;
    private PasswordBox PasswordBox;
    private TextBlock PasswordLabel;
    private TextBox PostalAddressBox;
    private ComboBox PresetBox;
    private ComboBox ProviderBox;
    private TextBlock ProviderHint;
    private CheckBox SendOnlyBox;
    private StackPanel SendOnlyPanel;
    private Button SignInButton;
    private TextBox SmtpHostBox;
    private TextBox SmtpPortBox;
    private CheckBox SystemDefaultBox;
    private Button TestButton;
    private InfoBar TestResultBar;
    private StackPanel ToolsPanel;
    private CheckBox UseSslBox;
    private CheckBox UserDefaultBox;
    private TextBox UsernameBox;

    public EmailChannelEditor()
    {
        // Must run before any of the named controls below are used.
        this.InitializeComponent();
    }
}
