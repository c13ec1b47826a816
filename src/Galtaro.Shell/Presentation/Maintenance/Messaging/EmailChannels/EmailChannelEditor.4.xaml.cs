/*
 * Builds the editor's header and form in code, then Initialize loads the stored EmailChannelDto
 * from _model into the fields, offering providers according to what _hub reports as installed.
 * Picking a provider updates _provider, toggles the SMTP and Exchange field groups and then
 * recomputes the credential choices. TryAssemble validates, reads the fields back into a new
 * EmailChannelDto plus a copy of the channel identity, and serializes the dto as the setting. The
 * controls exist only after the constructor runs, so Initialize and TryAssemble depend on it
 * having completed.
 */
using System;
using System.Linq;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

/// <summary>
/// Detail-pane editor for the EmailChannel kind — SMTP connection
/// settings, the From address, and the secret reference. The non-secret
/// root property servers encrypt on save is
/// <see cref="Galtaro.Data.Dto.Messaging.Email.EmailChannelDto.SECRET"/> — the
/// editor relays it verbatim and never stores the credential value itself.
/// </summary>
public sealed partial class EmailChannelEditor : UserControl
{
    /// <summary>The non-secret ChannelConnection root property servers encrypt on save.</summary>
    public string SecretProperty => EmailChannelDto.SECRET;

    /// <summary>
    /// Falls back to Username when FullName is null; Owner pairs this label with the user id for
    /// the owner combobox.
    /// </summary>
    private static string DisplayName(UserSummaryDto u) => u.FullName ?? u.Username;
    private static OwnerOption Owner(UserSummaryDto u) => new(u.UserId, DisplayName(u));
    /// <summary>
    /// Same fallback rule for UserCheckVm: Username is shown when Name is null.
    /// </summary>
    private static string UserDisplay(UserCheckVm u) => u.Name ?? u.Username;

    /// <summary>
    /// Assigned in InitializeComponent; null! only silences nullable warnings until the constructor
    /// has run.
    /// </summary>
    private TextBlock HeaderText = null!;
    private TextBlock HealthText = null!;
    private ComboBox ProviderBox = null!;
    private TextBlock ProviderHint = null!;
    private TextBox AddressBox = null!;
    private TextBox NameBox = null!;
    private TextBox DisplayNameBox = null!;
    private ComboBox OwnerBox = null!;

    public EmailChannelEditor()
    {
        // Must come first, because it creates OwnerBox, which the next lines fill; each preset
        // option carries its position in Presets as its value, e.g. "Resend" carries 3.
        InitializeComponent();
        // Populate the comboboxes up-front.
        PresetBox.ItemsSource = Presets.Select(p => new Option(p.Label, Array.IndexOf(Presets, p))).ToList();
        // Owner options are built once here; Initialize later only selects among them through
        // OwnerIndex.
        OwnerBox.ItemsSource = _users.Select(Owner).ToList();
    }

    // ── Layout ────────────────────────────────────────────────────────────

    private void InitializeComponent()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;

        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        // Header: title and health line.
        HeaderText = new TextBlock { FontSize = Resource<double>("GaltaroFontSizeHeader") };
        HealthText = new TextBlock
        {
            FontSize = Resource<double>("GaltaroFontSizeBody"),
            Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
        };
        var header = new StackPanel { Children = { HeaderText, HealthText } };
        Grid.SetRow(header, 0);

        // Form fields.
        ProviderBox = new ComboBox { Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
        ProviderBox.SelectionChanged += OnProviderSelectionChanged;

        ProviderHint = new TextBlock
        {
            FontSize = Resource<double>("GaltaroFontSizeCaption"),
            Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
        };

        AddressBox = new TextBox { Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
        AddressBox.TextChanged += OnAddressChanged;

        NameBox = new TextBox { Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
        NameBox.TextChanged += OnNameChanged;

        DisplayNameBox = new TextBox { Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
        DisplayNameBox.TextChanged += OnDisplayNameChanged;

        OwnerBox = new ComboBox { Style = Resource<Style>("GaltaroFieldComboBoxStyle") };
        OwnerBox.SelectionChanged += OnOwnerSelectionChanged;

        var form = new StackPanel
        {
            Children =
            {
                FieldLabel("Provider"), ProviderBox, ProviderHint,
                FieldLabel("Address"), AddressBox,
                FieldLabel("Name"), NameBox,
                FieldLabel("Display name"), DisplayNameBox,
                FieldLabel("Owner"), OwnerBox,
            },
        };

        var scroller = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Content = form,
        };
        Grid.SetRow(scroller, 1);

        root.Children.Add(header);
        root.Children.Add(scroller);
        Content = root;
    }

    /// <summary>
    /// Casts the application-level resource; a stored value of another type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    private static T Resource<T>(string key) => (T)Application.Current.Resources[key];

    private static TextBlock FieldLabel(string text) =>
        new() { Text = text, Style = Resource<Style>("GaltaroFieldLabelStyle") };

    // ── Assemble / Initialize ─────────────────────────────────────────────

    public bool TryAssemble(
        ChannelDto identity, Galtaro.Data.Serialization.ChannelSchemaDto basis,
        long version,
        out ChannelDto updated, out JsonElement? setting, out string? error)
    {
        // Out parameters must be set before any return, so the failure path hands back the
        // unchanged identity and a null setting.
        updated = identity;
        setting = null;

        // When validation passes, IMAP fields are dropped for Exchange, ExchangeVersion is kept
        // only for Exchange or ExchangeOnline, and an empty password becomes a null Secret.
        if (!Validate(out error)) return false;

        // The secret lands as plaintext (we don't hold the encrypted form);
        // servers encrypt it on save.
        var dto = new EmailChannelDto(
            ProviderType: _provider,
            Host: AddressBox.Text.Trim(),
            Port: IntOrNull(PortBox.Text),
            ImapHost: _provider != EmailProviderEnum.Exchange
                ? NullIfBlank(ImapHostBox.Text)
                : null,
            ImapPort: _provider != EmailProviderEnum.Exchange
                ? IntOrNull(ImapPortBox.Text)
                : null,
            SecurityMode: _security,
            CredentialMode: _credentialMode,
            Username: UsernameBox.Text.Trim(),
            Secret: SecretBox.Password == "" ? null : SecretBox.Password,
            SecretReference: NullIfBlank(SecretRefBox.Text),
            FromAddress: FromBox.Text.Trim(),
            FromDisplayName: NullIfBlank(FromNameBox.Text),
            ConnectTimeoutSeconds: IntOrNull(ConnectBox.Text),
            SendTimeoutSeconds: IntOrNull(SendBox.Text),
            ExchangeVersion: _provider is EmailProviderEnum.ExchangeOnline or EmailProviderEnum.Exchange
                ? NullIfBlank(ExchangeVersionBox.Text)
                : null);

        // The with-expression copies identity and replaces only these three properties; owner
        // becomes null when the selection is not an OwnerOption.
        updated = identity with
        {
            DisplayName = DisplayNameBox.Text.Trim(),
            OwnerUserId = OwnerBox.SelectedItem is OwnerOption(var ownerId, _) ? ownerId : null,
            IsActive = ActiveSwitch.IsOn,
        };
        // The setting carries the serialized dto, while updated carries only the identity changes.
        setting = SerializeSetting(dto);
        return true;
    }

    public void ShowError(string message) => ErrorText.Text = message;

    public void ClearError() => ErrorText.Text = null;

    /// <summary>
    /// Disables only the save button; the fields stay editable while busy.
    /// </summary>
    public void SetBusy(bool busy) => SaveButton.IsEnabled = !busy;

    public void Initialize()
    {
        // With no stored dto, an empty one is used, so every field below takes its default.
        var dto = _model.Dto ?? new EmailChannelDto();
        // A channel stored with a provider whose sender is not in the
        // installed set would otherwise default to SMTP. Keep it
        // representable so Validate can flag it and Assemble relays it
        // verbatim instead of silently switching it.
        var installed = _hub.Installed;
        // True only when the channel was stored with the Provider type and that type is not
        // installed.
        _providerOffline = dto.ProviderType == EmailProviderEnum.Provider && !installed.Contains(EmailProviderEnum.Provider);
        // Only the Provider entry is filtered: it stays when installed or when it is the stored
        // type, so a stored channel can still be shown.
        var selectable = ALL_PROVIDERS.Where(p => p != EmailProviderEnum.Provider || installed.Contains(p) || dto.ProviderType == p).ToList();
        ProviderBox.ItemsSource = selectable.Select(p => new Option(ProviderLabel(p), (int)p)).ToList();
        // The stored type is kept only if selectable; a null type falls back to Smtp.
        _provider = dto.ProviderType is { } p0 && selectable.Contains(p0) ? p0 : EmailProviderEnum.Smtp;
        // Without a stored mode, Smtp defaults to StartTls and other providers to Implicit.
        _security = dto.SecurityMode ?? (_provider == EmailProviderEnum.Smtp
            ? EmailSecurityModeEnum.StartTls
            : EmailSecurityModeEnum.Implicit);
        // RefreshAuthDependent may still replace this if the mode is not offered for the provider.
        _credentialMode = dto.CredentialMode ?? CredentialModeEnum.BasicAuth;

        HeaderText.Text = "Edit email channel";
        // Setting SelectedIndex can raise SelectionChanged, which reads _provider back from the
        // option value and calls RefreshProviderUi.
        ProviderBox.SelectedIndex = IndexOf(_provider);
        AddressBox.Text = dto.Host ?? "";
        PortBox.Text = dto.Port?.ToString() ?? "";
        ImapHostBox.Text = dto.ImapHost ?? "";
        ImapPortBox.Text = dto.ImapPort?.ToString() ?? "";
        UsernameBox.Text = dto.Username ?? "";
        // The stored credential is never loaded, so saving without retyping it assembles a null
        // Secret.
        SecretBox.Password = "";
        SecretRefBox.Text = dto.SecretReference ?? "";
        FromBox.Text = dto.FromAddress ?? "";
        FromNameBox.Text = dto.FromDisplayName ?? "";
        ConnectBox.Text = dto.ConnectTimeoutSeconds?.ToString() ?? "";
        SendBox.Text = dto.SendTimeoutSeconds?.ToString() ?? "";
        ExchangeVersionBox.Text = dto.ExchangeVersion ?? "";
        DisplayNameBox.Text = _model.Channel?.DisplayName ?? "";
        OwnerBox.SelectedIndex = OwnerIndex(_model.Channel?.OwnerUserId);
        // A channel with no stored identity starts active.
        ActiveSwitch.IsOn = _model.Channel?.IsActive ?? true;
        ErrorText.Text = null;
        // The second hint appears only when the installed set is non-empty and lacks the chosen
        // provider.
        if (_providerOffline)
            ProviderHint.Text = $"Provisioned with the {ProviderLabel(_provider)} provider, whose sender is not installed. "
                + "Sending stays disabled. Install the provider to use it, or delete and recreate this channel.";
        else if (dto.ProviderType is not null && !installed.Contains(_provider) && installed.Count > 0)
            ProviderHint.Text = $"This channel is configured for the {ProviderLabel(_provider)} provider, which this installation doesn't offer.";
        // Runs the credential refresh even if no selection change fired above.
        RefreshAuthDependent();
    }

    /// <summary>
    /// The handler only awaits Save; enabling and disabling of the button goes through SetBusy.
    /// </summary>
    private async void OnSaveClick(object sender, RoutedEventArgs e) => await Save();

    // ── Provider UI ───────────────────────────────────────────────────────

    /// <summary>One canonical preset per SMTP-specific provider family.</summary>
    private static readonly PresetOption[] Presets =
    [
        new("Gmail / Workspace", EmailProviderEnum.Smtp, EmailSecurityModeEnum.StartTls, EmailProviderEnum.Smtp, "smtp.gmail.com", 587),
        new("Exchange Online", EmailProviderEnum.Exchange, null, EmailProviderEnum.ExchangeOnline, null, null),
        new("Microsoft 365", EmailProviderEnum.Smtp, EmailSecurityModeEnum.StartTls, EmailProviderEnum.Smtp, "smtp.office365.com", 587),
        new("Resend", EmailProviderEnum.Smtp, EmailSecurityModeEnum.Implicit, EmailProviderEnum.Smtp, "smtp.resend.com", 465),
        new("SendGrid", EmailProviderEnum.Smtp, EmailSecurityModeEnum.StartTls, EmailProviderEnum.Smtp, "smtp.sendgrid.net", 587),
        new("Mailgun", EmailProviderEnum.Smtp, EmailSecurityModeEnum.StartTls, EmailProviderEnum.Smtp, "smtp.mailgun.org", 587),
        new("Postmark", EmailProviderEnum.Smtp, EmailSecurityModeEnum.StartTls, EmailProviderEnum.Smtp, "smtp.postmarkapp.com", 587),
    ];

    /// <summary>
    /// Reflects the selected transport in the connection field group: the
    /// Exchange transport shows the Exchange fields, and SMTP/Provider show
    /// the SMTP fields.
    /// </summary>
    private void RefreshProviderUi()
    {
        // Only on-prem Exchange counts here; ExchangeOnline and Provider keep the SMTP fields
        // visible.
        var exchange = _provider == EmailProviderEnum.Exchange;
        SmtpFields.Visibility = exchange ? Visibility.Collapsed : Visibility.Visible;
        ExchangeFields.Visibility = exchange ? Visibility.Visible : Visibility.Collapsed;

        // Runs after the group visibility so the credential options match the new provider.
        RefreshAuthDependent();
    }

    /// <summary>
    /// Shows the username and secret fields per the selected credential
    /// mode; basic auth shows both, OAuth 2.0 neither (the bearer token
    /// comes from the OAuth provider, not from these fields).
    /// </summary>
    private void RefreshAuthDependent()
    {
        // ExchangeOnline returns before the code below, leaving the security picker visibility and
        // _credentialMode as they were.
        if (_provider == EmailProviderEnum.ExchangeOnline)
        {
            // Client-secret OAuth client-credentials is the only credential
            // mode the Graph sender supports. No secret/refs field is shown.
            CredentialModeBox.ItemsSource = new[] { new Option("OAuth 2.0 (client secret)", (int)CredentialModeEnum.OAuth2) };
            CredentialModeBox.SelectedIndex = 0;
            AuthFieldsGroup.Visibility = Visibility.Collapsed;
            return;
        }

        // On-prem Exchange doesn't use the security picker.
        SecurityLabel.Visibility = _provider == EmailProviderEnum.Exchange ? Visibility.Collapsed : Visibility.Visible;
        SecurityBox.Visibility = _provider == EmailProviderEnum.Exchange ? Visibility.Collapsed : Visibility.Visible;

        // On-prem Exchange (EWS) authenticates only with username+password;
        // an OAuth mode there would silently fall through to basic. SMTP
        // offers both.
        CredentialModeBox.ItemsSource = _provider == EmailProviderEnum.Exchange
            ? [new Option("Basic auth (username + secret)", (int)CredentialModeEnum.BasicAuth)]
            : CREDENTIAL_OPTIONS;
        // A mode missing from the current options, e.g. OAuth2 after switching to Exchange, falls
        // back to BasicAuth.
        _credentialMode = CredentialIndex(_credentialMode) is >= 0 ? _credentialMode : CredentialModeEnum.BasicAuth;
        CredentialModeBox.SelectedIndex = CredentialIndex(_credentialMode);

        // Only basic auth needs the username and secret fields; every other mode hides them.
        var basic = _credentialMode == CredentialModeEnum.BasicAuth;
        AuthFieldsGroup.Visibility = basic ? Visibility.Visible : Visibility.Collapsed;
    }

    private void OnProviderSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Option values are enum integers, so the value casts straight back; an empty selection
        // means Smtp.
        _provider = ProviderBox.SelectedItem is Option { Value: var i } ? (EmailProviderEnum)i : EmailProviderEnum.Smtp;
        RefreshProviderUi();
    }
}
