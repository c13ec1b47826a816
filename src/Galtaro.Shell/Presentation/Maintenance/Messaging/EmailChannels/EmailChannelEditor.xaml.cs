using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using Windows.System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

/// <summary>
/// One email channel: host settings for the SMTP/IMAP providers (the host
/// details are just settings, so a relay like Rackspace is a preset, not a
/// code change), the sign-in for Gmail/Microsoft 365 (shared or personal),
/// who can send and who is told, the hourly pacing, and the daily cap.
/// </summary>
public sealed partial class EmailChannelEditor : UserControl
{
    /// <summary>The ownerId that makes a channel shared (monitored by its users).</summary>
    private const int SharedOwnerId = 0;

    private IGaltaroClient? _client;
    private EmailChannelDto? _selected;
    private bool _isNew;
    private bool _isApplyingRender;
    private bool _listsReady;
    private IReadOnlyList<UserSummaryDto> _allUsers = [];
    private IReadOnlySet<EmailProviderEnum> _installed = new HashSet<EmailProviderEnum>();

    /// <summary>
    /// The users below the channel, checkboxes on: the monitors of a shared
    /// channel, or the monitors of and those who send from a send-only one.
    /// </summary>
    private ObservableCollection<UserCheckVm> _userVms = [];

    /// <summary>Snapshot of the form, so Save lights up only on a real change.</summary>
    private string _baseline = string.Empty;

    public EmailChannelEditor()
    {
        InitializeComponent();
    }

    public event EventHandler<bool>? BusyChanged;

    /// <summary>Raised after a successful save or check.</summary>
    public event EventHandler<EmailChannelDto>? Changed;

    /// <summary>Raised with the id after a confirmed delete.</summary>
    public event EventHandler<int>? Deleted;

    /// <summary>Raised by Back.</summary>
    public event EventHandler? Cancelled;

    /// <summary>
    /// A channel to create: host settings and defaults prefilled with the
    /// first preset (Rackspace), so the only things left to decide are the
    /// addresses and the sign-in.
    /// </summary>
    public static EmailChannelDto NewChannel()
    {
        // Ports default to 587 for SMTP and 993 for IMAP, with SSL on, the same defaults the
        // render falls back to when a key is missing.
        return new EmailChannelDto
        {
            ProviderType = EmailProviderEnum.ImapSmtp,
            Settings = new Dictionary<string, string>
            {
                ["preset"] = "rackspace",
                ["smtpHost"] = EmailChannelEditor.Presets[0].SmtpHost,
                ["smtpPort"] = "587",
                ["imapHost"] = EmailChannelEditor.Presets[0].ImapHost,
                ["imapPort"] = "993",
                ["useSsl"] = "true",
            },
            HealthStatus = EmailChannelHealthEnum.Unknown,
        };
    }

    public async Task LoadAsync(
        IGaltaroClient client,
        EmailChannelDto dto,
        bool isNew,
        IReadOnlyList<UserSummaryDto> users,
        IReadOnlySet<EmailProviderEnum> installed)
    {
        _client = client;
        _selected = dto;
        _isNew = isNew;
        _allUsers = users;
        _installed = installed;
        // The lists are ensured before rendering, so the SelectedValue assignments below can find
        // matching items.
        await EnsureListsAsync();
        await RenderDetailAsync(dto);
    }

    // -------------------------------------------------------------- render

    private Task RenderDetailAsync(EmailChannelDto dto)
    {
        // Set before any control is touched so that change handlers checking this flag can tell a
        // programmatic fill from a user edit; the finally block clears it even if rendering
        // throws.
        _isApplyingRender = true;

        try
        {
            HeaderText.Text = _isNew ? "New email channel" : dto.Name;
            HealthText.Text = HealthLine(dto);

            ProviderBox.SelectedValue = (int)dto.ProviderType;
            AddressBox.Text = dto.Address;
            NameBox.Text = dto.Name;
            DisplayNameBox.Text = dto.DisplayName ?? string.Empty;

            // The shared option always comes first, and the users follow sorted by email, ignoring
            // case.
            OwnerBox.ItemsSource = new[] { new OwnerOption("Shared (monitored by the users below)", SharedOwnerId) }
                .Concat(_allUsers.OrderBy(u => u.Email, StringComparer.OrdinalIgnoreCase)
                    .Select(u => new OwnerOption("Personal: " + UserLabel(u), u.Id)))
                .ToList();
            // A null owner means the channel is shared, matching the first entry in the list
            // above.
            OwnerBox.SelectedValue = dto.OwnerUserId ?? SharedOwnerId;

            var settings = dto.Settings;
            var presetValue = settings.TryGetValue("preset", out var preset) ? preset : "custom";
            var presetIndex = Array.FindIndex(EmailChannelEditor.Presets, p => p.Value == presetValue);
            // Falls back to the last preset when no entry matches. A missing "preset" key reads as
            // "custom". A stored value that no preset carries gives index -1, which maps to
            // Presets.Length - 1.
            PresetBox.SelectedValue = presetIndex < 0 ? EmailChannelEditor.Presets.Length - 1 : presetIndex;
            SmtpHostBox.Text = settings.GetValueOrDefault("smtpHost", string.Empty);
            SmtpPortBox.Text = settings.GetValueOrDefault("smtpPort", "587");
            ImapHostBox.Text = settings.GetValueOrDefault("imapHost", string.Empty);
            ImapPortBox.Text = settings.GetValueOrDefault("imapPort", "993");
            // With no stored username, the sign-in name defaults to the channel's address.
            UsernameBox.Text = settings.GetValueOrDefault("username", dto.Address);
            // SSL is on unless the stored value is exactly "false", ignoring case. A missing key,
            // an empty value or "no" all leave it checked.
            UseSslBox.IsChecked = !string.Equals(
                settings.GetValueOrDefault("useSsl", "true"),
                "false",
                StringComparison.OrdinalIgnoreCase);

            // Secrets never come back - a blank box means "keep it".
            PasswordBox.Password = string.Empty;
            ApiKeyBox.Password = string.Empty;
            PasswordLabel.Text = dto.HasSecrets
                ? "Password (leave blank to keep the stored one)"
                : "Password";
            ApiKeyLabel.Text = dto.HasSecrets
                ? "API key (leave blank to keep the stored one)"
                : "API key";

            MarketingSenderBox.IsChecked = dto.Stream == EmailStreamEnum.Marketing;
            PostalAddressBox.Text = settings.GetValueOrDefault("postalAddress", string.Empty);

            AllowAutomatedBox.IsChecked = dto.AllowAutomatedMail;
            // An empty box means no daily cap is set.
            DailyCapBox.Text = dto.DailyCap?.ToString() ?? string.Empty;
            // The provider's limit is shown beside the label only when a preset limit is known.
            DailyCapLabel.Text = dto.DailyCapPreset is { } preset2
                ? $"Daily cap (provider limit {preset2})"
                : "Daily cap";
            // An empty box means no hourly pacing is set.
            PacingBox.Text = dto.PacingPerHour?.ToString() ?? string.Empty;
            SystemDefaultBox.IsChecked = dto.IsSystemDefault;
            UserDefaultBox.IsChecked = dto.IsUserDefault;
            SendOnlyBox.IsChecked = dto.SendOnly;
            // One BCC address per line.
            BccBox.Text = string.Join(Environment.NewLine, dto.DefaultBcc);

            // The users under the channel get a checkbox whatever the scope:
            // the monitors of a shared channel, or the monitors of and the
            // senders for a send-only one.
            var monitors = dto.MonitorUserIds.ToHashSet();
            // Rebuilt on every render so the checks reflect this dto's monitors. Users not in the
            // list start unchecked, and monitor ids with no matching user get no checkbox.
            _userVms = new ObservableCollection<UserCheckVm>(
                _allUsers.OrderBy(u => u.Email, StringComparer.OrdinalIgnoreCase)
                    .Select(u => new UserCheckVm(u.Id, UserLabel(u), monitors.Contains(u.Id), OnUserToggled)));
            MonitorUsersItems.ItemsSource = _userVms;

            // Testing and deleting need a saved channel, so both stay off until the channel
            // exists.
            TestButton.IsEnabled = !_isNew;
            ActionBar.ShowDelete = !_isNew;

            ApplyProviderVisibility();
            ApplyOwnerVisibility();

            // Taken last, after every field and both visibility passes have settled, so the
            // baseline matches what the form shows and Save starts disabled. Moving this earlier
            // would make a freshly loaded channel look dirty.
            _baseline = CurrentSignature();
            UpdateDirty();
        }
        finally
        {
            _isApplyingRender = false;
        }

        return Task.CompletedTask;
    }

    /// <summary>Show only the form fields the chosen provider actually uses.</summary>
    private void ApplyProviderVisibility()
    {
        var provider = SelectedProvider;
        var isHost = provider == EmailProviderEnum.ImapSmtp;
        var isApi = provider == EmailProviderEnum.SendGrid;

        ImapSmtpPanel.Visibility = isHost ? Visibility.Visible : Visibility.Collapsed;
        ApiKeyPanel.Visibility = isApi ? Visibility.Visible : Visibility.Collapsed;
        ProviderHint.Text = ProviderHintText(provider);

        // Signing in only makes sense once the channel exists (there is no id
        // to carry the tokens to before that).
        SignInButton.Visibility = !_isNew && provider is EmailProviderEnum.Gmail or EmailProviderEnum.Microsoft365
            ? Visibility.Visible
            : Visibility.Collapsed;

        // Relay supports automated mail but is not offered send-only below, so the two lists
        // differ on purpose in the shown code. Keep them in step with the provider rules when
        // adding a provider.
        var automatedSupported = provider is EmailProviderEnum.Gmail or
            EmailProviderEnum.Microsoft365 or EmailProviderEnum.ImapSmtp or EmailProviderEnum.Relay;
        AllowAutomatedBox.Visibility = automatedSupported ? Visibility.Visible : Visibility.Collapsed;
        AutomatedNotice.Visibility = automatedSupported ? Visibility.Visible : Visibility.Collapsed;

        // Send-only is offered for the sign-in and host transports.
        SendOnlyPanel.Visibility = provider is EmailProviderEnum.Gmail or EmailProviderEnum.Microsoft365
            or EmailProviderEnum.ImapSmtp
            ? Visibility.Visible
            : Visibility.Collapsed;
        ApplySendOnlyVisibility();
    }

    /// <summary>
    /// A send-only channel has no inbox: the incoming-mail grid goes, and the
    /// list below the channel reads as who sends from it and who sees it.
    /// </summary>
    private void ApplySendOnlyVisibility()
    {
        // The checkbox only counts while its panel is shown. A send-only flag left checked under a
        // provider that hides the panel, such as Relay or MailgunApi, does not hide the
        // incoming-mail grid.
        var sendOnly = SendOnlyPanel.Visibility == Visibility.Visible
            && SendOnlyBox.IsChecked.GetValueOrDefault();
        ImapGrid.Visibility = sendOnly ? Visibility.Collapsed : Visibility.Visible;
        MonitorsCaption.Text = sendOnly
            ? "Users who can send from this channel and see the mail it sent. Nothing comes in: replies stay in the mailbox's own inbox."
            : "Users who see this channel's conversations and get notified of new mail.";
    }

    /// <summary>A personal channel belongs to one user: it has no monitors list.</summary>
    private void ApplyOwnerVisibility()
    {
        // No selection, or a non-int value, is treated as shared.
        var ownerId = OwnerBox.SelectedValue as int? ?? SharedOwnerId;
        var shared = ownerId == SharedOwnerId;
        MonitorsPanel.Visibility = shared ? Visibility.Visible : Visibility.Collapsed;

        // "User default" only means something on a personal channel (it is
        // that user's own).
        UserDefaultBox.Visibility = shared ? Visibility.Collapsed : Visibility.Visible;
    }
}
