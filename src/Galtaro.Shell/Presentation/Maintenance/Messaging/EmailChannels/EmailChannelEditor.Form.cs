/*
 * Holds the email channel editor's form logic: it reads the input controls, decides when Save is
 * enabled, and turns the form into an upsert request. Change handlers return early while
 * `_isApplyingRender` is set, and otherwise recompute dirtiness. A new channel counts as dirty
 * once it is savable. An existing one is dirty when its signature string differs from `_baseline`.
 * The preset and send-only handlers fill host and port boxes from `Presets`, and `BuildUpsert`
 * splits provider values into Settings and Secrets. The test and cancel handlers call the API
 * client or re-render, then raise the control's events.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Messaging.Email;
using Galtaro.Shell.Presentation.Maintenance.Messaging.Channels;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.EmailChannels;

public sealed partial class EmailChannelEditor : UserControl
{
    /// <summary>
    /// `SelectedValue` is null or not a boxed int when nothing is chosen, and that case reads as
    /// `None`.
    /// </summary>
    private EmailProviderEnum SelectedProvider => ProviderBox.SelectedValue is int value ? (EmailProviderEnum)(byte)value : EmailProviderEnum.None;

    // Enough copy that first-time creation explains itself without a round trip to docs; the
    // not-connected suffix only appears while the provider is unavailable on this server.
    private string ProviderHintText(EmailProviderEnum p)
    {
        var suffix = _installed.Contains(p) ? string.Empty : " Not connected on this server yet: the channel can be saved and monitored, sending starts when the provider ships.";
        // Providers without a case here, such as Constant or MailChimp, get an empty hint, without
        // even the suffix.
        return p switch
        {
            EmailProviderEnum.ImapSmtp => "Any mailbox over SMTP (send) and IMAP (inbound). Tick Send only below to send without Galtaro reading the inbox." + suffix,
            EmailProviderEnum.Microsoft365 => "Connects a Microsoft 365 mailbox by signing in; mail is sent from the user's own Sent folder." + suffix,
            EmailProviderEnum.Gmail => "Connects a Gmail or Google Workspace mailbox by signing in." + suffix,
            EmailProviderEnum.SendGrid => "The platform sender: automated and bulk mail from the tenant's own sending subdomain, with tracked replies." + suffix,
            EmailProviderEnum.Forwarding => "Inbound only: forward or BCC mail to the channel's address and it lands on the customer's record." + suffix,
            EmailProviderEnum.Simulated => "For demo and training tenants: every email is recorded as sent on the customer's record and nothing is actually delivered." + suffix,
            _ => string.Empty
        };
    }

    private void OnFieldChanged(object sender, object e) => RecomputeDirty();

    // Turning Send only off on an IMAP+SMTP form with a blank inbound host refills it from the
    // selected preset.
    private void OnSendOnlyChanged(object sender, RoutedEventArgs e)
    {
        // Assignments made while a channel is being rendered also raise this event; without the
        // guard they would refill the inbound host and mark the form dirty.
        if (_isApplyingRender)
            return;

        // All conditions must hold. For example, with the box just unchecked, provider IMAP+SMTP,
        // a blank inbound host and preset 0 selected, the host and port come from `Presets[0]`.
        // The "custom" row is excluded because it has no hosts to copy.
        if (SendOnlyBox.IsChecked != true
            && SelectedProvider == EmailProviderEnum.ImapSmtp
            && string.IsNullOrWhiteSpace(ImapHostBox.Text)
            && PresetBox.SelectedValue is int idx
            && idx >= 0 && idx < Presets.Length && Presets[idx].Value != "custom")
        {
            ImapHostBox.Text = Presets[idx].ImapHost!;
            ImapPortBox.Text = Presets[idx].ImapPort.ToString();
        }

        // Visibility is refreshed whether or not the host was refilled.
        ApplySendOnlyVisibility();
        RecomputeDirty();
    }

    private void OnProviderChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_isApplyingRender)
            return;

        ApplyProviderVisibility();
        RecomputeDirty();
    }

    private void OnOwnerChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_isApplyingRender)
            return;

        ApplyOwnerVisibility();
        RecomputeDirty();
    }

    private void OnPresetChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_isApplyingRender)
            return;

        // A null or out-of-range selection copies nothing. Choosing "custom" also leaves the boxes
        // as they are, so typed values survive.
        if (PresetBox.SelectedValue is int idx && idx >= 0 && idx < Presets.Length)
        {
            var p = Presets[idx];

            if (p.Value != "custom")
            {
                SmtpHostBox.Text = p.SmtpHost;
                SmtpPortBox.Text = p.SmtpPort.ToString();
                ImapHostBox.Text = p.ImapHost!;
                ImapPortBox.Text = p.ImapPort.ToString();
            }
        }

        RecomputeDirty();
    }

    private void OnUserToggled() => RecomputeDirty();

    private void RecomputeDirty()
    {
        // `UpdateDirty` has no such guard, so it can be called directly once rendering is over.
        if (_isApplyingRender)
            return;

        UpdateDirty();
    }

    /// <summary>
    /// For example, a new form with an address but no provider stays not dirty. On an existing
    /// channel, any one field differing from the baseline signature sets it.
    /// </summary>
    private void UpdateDirty() => ActionBar!.IsDirty = _isNew
        ? CanSaveNew()
        : CurrentSignature() != _baseline;

    /// <summary>
    /// A null address box yields null text, which counts as blank.
    /// </summary>
    private bool CanSaveNew() => !string.IsNullOrWhiteSpace(AddressBox?.Text) && SelectedProvider != EmailProviderEnum.None;

    // The secrets contribute lengths only (PasswordBox content never echoes back) so typing in a
    // masked box still counts as a change.
    private string CurrentSignature()
    {
        // Equality is plain string comparison, so the field order shapes the result. Text is
        // trimmed, so whitespace-only edits don't count. An empty owner becomes 0 and an empty
        // preset -1. Monitor ids are sorted, so ticking users in a different order gives the same
        // value.
        return string.Join("|",
            (int)SelectedProvider,
            AddressBox!.Text.Trim(),
            NameBox!.Text.Trim(),
            DisplayNameBox!.Text.Trim(),
            OwnerBox!.SelectedValue ?? 0,
            PresetBox!.SelectedValue ?? -1,
            SmtpHostBox!.Text.Trim(),
            SmtpPortBox!.Text.Trim(),
            ImapHostBox!.Text.Trim(),
            ImapPortBox!.Text.Trim(),
            UsernameBox!.Text.Trim(),
            PasswordBox!.Password.Length,
            ApiKeyBox!.Password.Length,
            UseSslBox!.IsChecked == true,
            MarketingSenderBox!.IsChecked == true,
            PostalAddressBox!.Text.Trim(),
            AllowAutomatedBox!.IsChecked == true,
            DailyCapBox!.Text.Trim(),
            PacingBox!.Text.Trim(),
            SystemDefaultBox!.IsChecked == true,
            UserDefaultBox!.IsChecked == true,
            SendOnlyBox!.IsChecked == true,
            BccBox!.Text.Trim(),
            string.Join(",", _userVms!.Where(v => v.IsSelected).Select(v => v.Id).OrderBy(x => x)));
    }

    private EmailChannelUpsertDto BuildUpsert()
    {
        var provider = SelectedProvider;
        var dto = new EmailChannelUpsertDto
        {
            Name = NameBox!.Text.Trim(),
            Address = AddressBox!.Text.Trim(),
            DisplayName = DisplayNameBox!.Text.Trim(),
            ProviderType = provider,
            OwnerUserId = OwnerBox!.SelectedValue is int o && o != 0 ? o : null,
            AllowAutomatedMail = AllowAutomatedBox!.IsChecked == true,
            DailyCap = int.TryParse(DailyCapBox!.Text, out var dailyCap) ? dailyCap : null,
            PacingPerHour = int.TryParse(PacingBox!.Text, out var pacing) ? pacing : null,
            DefaultBcc = BccBox!.Text.Split(['\r', '\n', ';', ','], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList(),
            MonitorUserIds = _userVms!.Where(v => v.IsSelected).Select(v => v.Id).ToList()
        };

        if (provider == EmailProviderEnum.ImapSmtp)
        {
            // A missing or out-of-range preset falls back to the last entry of `Presets`.
            var idx = PresetBox!.SelectedValue is int pi && pi >= 0 && pi < Presets.Length ? pi : Presets.Length - 1;
            dto.Settings["preset"] = Presets[idx].Value;
            dto.Settings["smtpHost"] = SmtpHostBox!.Text.Trim();
            dto.Settings["smtpPort"] = SmtpPortBox!.Text.Trim();
            dto.Settings["imapHost"] = ImapHostBox!.Text.Trim();
            dto.Settings["imapPort"] = ImapPortBox!.Text.Trim();
            dto.Settings["username"] = UsernameBox!.Text.Trim();
            // Stored as lowercase "true" or "false".
            dto.Settings["useSsl"] = (UseSslBox!.IsChecked == true).ToString().ToLowerInvariant();

            // The password goes in Secrets, never in Settings; a blank one is left out.
            if (PasswordBox!.Password.Length > 0)
                dto.Secrets["password"] = PasswordBox.Password;
        }
        else if (provider == EmailProviderEnum.SendGrid)
        {
            // A blank key is omitted, as with the IMAP password.
            if (ApiKeyBox!.Password.Length > 0)
                dto.Secrets["apiKey"] = ApiKeyBox.Password;

            // The marketing tick picks the stream; otherwise mail is transactional.
            dto.Stream = MarketingSenderBox!.IsChecked == true ? EmailStreamEnum.Marketing : EmailStreamEnum.Transactional;
            dto.Settings["postalAddress"] = PostalAddressBox!.Text.Trim();
        }

        // Send only counts only while its panel is visible; for IMAP+SMTP it also clears the
        // inbound host.
        if (SendOnlyPanel.Visibility == Visibility.Visible && SendOnlyBox.IsChecked == true)
        {
            // When unticked, no key is written at all. The carry-forward loop below also skips
            // "sendOnly", so a stored true is not revived.
            dto.Settings["sendOnly"] = "true";

            if (provider == EmailProviderEnum.ImapSmtp)
                dto.Settings["imapHost"] = string.Empty;
        }

        // Carry forward the settings this form does not own, except the flags it manages, so
        // editing a channel never silently strips them.
        if (_selected is not null)
        {
            foreach (var (key, value) in _selected.Settings)
            {
                // Keys this method already set win over stored values. "systemMail" and
                // "userDefault" are never copied from the stored channel here.
                if (!dto.Settings.ContainsKey(key) && key != "systemMail" && key != "userDefault" && key != "sendOnly")
                    dto.Settings[key] = value;
            }
        }

        return dto;
    }

    private async void OnCancelRequested(object sender, EventArgs e)
    {
        // Dirty is cleared before `Cancelled` is raised, so the action bar no longer reports
        // unsaved changes.
        if (_isNew)
        {
            ActionBar!.IsDirty = false;
            Cancelled?.Invoke(this, EventArgs.Empty);
            return;
        }

        // For an existing channel, re-rendering the stored channel puts every input back to its
        // saved value.
        if (_selected is not null)
            await RenderDetailAsync(_selected);
    }

    private async void OnTestClicked(object sender, RoutedEventArgs e)
    {
        // An unsaved channel has no id to test.
        if (_client is null || _selected is null)
            return;

        TestResultBar.IsOpen = false;
        // The button stays disabled until the finally block, which blocks repeat tests while one
        // is running.
        TestButton.IsEnabled = false;
        TestButton.Content = "Testing…";
        BusyChanged?.Invoke(this, true);

        try
        {
            var dto = await _client.GaltaroTenant.Messaging.TestEmailChannelAsync(_selected.Id);
            // Keeping the returned channel means a later `BuildUpsert` carries forward its
            // refreshed settings.
            _selected = dto;
            HealthText.Text = HealthLine(dto);
            ShowTestResult(dto);
            Changed?.Invoke(this, dto);
        }
        catch (Exception ex)
        {
            // On failure the error dialog is shown, and the finally block still restores the
            // button and busy state.
            await ShowErrorAsync("Test failed", ex.Message);
        }
        finally
        {
            BusyChanged?.Invoke(this, false);
            TestButton.Content = "Test connection";
            TestButton.IsEnabled = true;
        }
    }

    private void ShowTestResult(EmailChannelDto dto)
    {
        // Local time in 12-hour form, so a repeated test is visibly newer.
        var time = DateTime.Now.ToString("h:mm tt");
        // Statuses without their own case, such as `NotTested` or `Throttled`, show as a warning
        // titled with the enum name.
        var (severity, title) = dto.HealthStatus switch
        {
            EmailChannelHealthEnum.Connected => (InfoBarSeverity.Success, $"Connected ({time})"),
            EmailChannelHealthEnum.SignInFailed => (InfoBarSeverity.Error, $"Sign-in failed ({time})"),
            EmailChannelHealthEnum.Error => (InfoBarSeverity.Error, $"Could not connect ({time})"),
            EmailChannelHealthEnum.NotConfigured => (InfoBarSeverity.Informational, $"No test available ({time})"),
            _ => (InfoBarSeverity.Warning, $"{dto.HealthStatus} ({time})")
        };

        TestResultBar.Severity = severity;
        TestResultBar.Title = title;
        TestResultBar.Message = dto.HealthMessage ?? string.Empty;
        TestResultBar.IsOpen = true;
    }

    /// <summary>
    /// Unlike the hint text, Constant and MailChimp have labels here. Any other value falls back to
    /// its enum name.
    /// </summary>
    internal static string ProviderLabel(EmailProviderEnum p) => p switch
    {
        EmailProviderEnum.ImapSmtp => "IMAP + SMTP (any mailbox)",
        EmailProviderEnum.Microsoft365 => "Microsoft 365",
        EmailProviderEnum.Gmail => "Gmail / Google Workspace",
        EmailProviderEnum.SendGrid => "Platform sender (SendGrid)",
        EmailProviderEnum.Forwarding => "Forwarding address (inbound only)",
        EmailProviderEnum.Constant => "Constant Contact",
        EmailProviderEnum.MailChimp => "Mailchimp",
        EmailProviderEnum.Simulated => "Simulated (demo / training: sends nothing)",
        _ => p.ToString()
    };

    private static string HealthLine(EmailChannelDto dto)
    {
        // The marketing stream takes precedence over the channel's purpose.
        var stream = dto.Stream == EmailStreamEnum.Marketing
            ? "Marketing sender"
            : dto.Purpose == EmailChannelPurposeEnum.Platform ? "Platform channel" : "Mailbox channel";
        // Without a user name, the owner reads like "personal, user 42".
        var owner = dto.IsShared ? "shared" : $"personal, {dto.OwnerUserName ?? $"user {dto.OwnerUserId}"}";
        var health = dto.HealthStatus switch
        {
            EmailChannelHealthEnum.Connected => "connected",
            EmailChannelHealthEnum.NotTested => "not tested yet",
            EmailChannelHealthEnum.SignInFailed => $"sign-in failed: {dto.HealthMessage}",
            EmailChannelHealthEnum.Error => $"error: {dto.HealthMessage}",
            EmailChannelHealthEnum.Throttled => "paused at the send limit",
            _ => "unknown"
        };

        // The extra detail appears only for a connected channel with a message, and trailing
        // periods are trimmed. The failure branches above already include the message.
        var detail = string.IsNullOrWhiteSpace(dto.HealthMessage) || dto.HealthStatus != EmailChannelHealthEnum.Connected
            ? string.Empty
            : $" ({dto.HealthMessage!.TrimEnd('.')})";
        var sendOnly = dto.SendOnly ? " · send only" : string.Empty;
        var systemMail = dto.IsSystemDefault ? " · carries the tenant's automated mail" : string.Empty;
        // With 40 sent today and a cap of 200, this adds " · 40/200 sent today"; without a cap it
        // adds nothing.
        var cap = dto.DailyCap is { } limit ? $" · {dto.SentToday}/{limit} sent today" : string.Empty;
        return $"{stream}, {owner}{sendOnly} · {health}{detail}{systemMail}{cap}";
    }

    /// <summary>
    /// Delegates to the SMS editor, so both editors label users the same way.
    /// </summary>
    private static string UserLabel(Galtaro.Data.Dto.Security.UserSummaryDto u) => Galtaro.Shell.Presentation.Maintenance.Messaging.Channels.SmsChannelEditor.UserLabel(u);
}
