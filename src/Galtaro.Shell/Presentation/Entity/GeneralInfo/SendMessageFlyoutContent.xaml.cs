/*
 * Lets the user send an SMS to an entity's contacts, using either a stored template or an ad-hoc
 * body. LoadAsync fetches providers, templates and SMS channels together, then builds the context
 * chips, the template list filtered by the active contexts, and the recipient list. Chip clicks,
 * template changes and category radio changes all rerun the same chain: rebuild choices where
 * needed, recompute each recipient's eligibility from channel availability and opt-in bits, then
 * recompute whether Send is enabled. Send_Click posts one request for all selected recipients and
 * raises CloseRequested after a successful send.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

public sealed partial class SendMessageFlyoutContent : UserControl
{
    private const string GlyphMessage = "\uE8BD";
    private const string GlyphMail = "\uE715";

    /// <summary>
    /// One chip in the context selector, pairing a single context flag with its visible label.
    /// </summary>
    private sealed record ContextChoice(TemplateSendContexts Context, string Label);

    /// <summary>
    /// An entry in the template combo; the ad-hoc entry has no TemplateId or ProviderKey, so
    /// reselection by a null TemplateId lands on it.
    /// </summary>
    public sealed class TemplateChoice
    {
        public required string DisplayName { get; init; }
        public int? TemplateId { get; init; }
        public ProviderKey? ProviderKey { get; init; }
        public bool IsAdHoc { get; init; }
    }

    /// <summary>
    /// A contact row whose eligibility, selection and tooltip are recomputed by
    /// RefreshRecipientEligibility, with change notifications so bound checkboxes and tooltips
    /// update in place.
    /// </summary>
    public sealed class RecipientItem : INotifyPropertyChanged
    {
        private bool _isSelected;
        private bool _isEligible;
        private string? _tooltip;

        public int ContactId { get; init; }
        public required string Display { get; init; }
        public SendChannelEnum Channel { get; init; }
        public required string ChannelGlyph { get; init; }
        public string? Tooltip { get => _tooltip; set { _tooltip = value; RaisePropertyChanged(); } }

        public int OptInStatusId { get; init; }

        public bool IsEligible { get => _isEligible; set { _isEligible = value; RaisePropertyChanged(); } }
        public bool IsSelected { get => _isSelected; set { _isSelected = value; RaisePropertyChanged(); } }

        public event PropertyChangedEventHandler? PropertyChanged;

        public void RaisePropertyChanged([CallerMemberName] string? name = null) =>
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name ?? string.Empty));

        /// <summary>
        /// Marketing requires bit 4 of OptInStatusId and every other category requires bit 2. For
        /// example, with OptInStatusId 6 both categories match, but with 4 only Marketing does. A
        /// null category never matches; callers test for null before calling.
        /// </summary>
        public bool OptInBitMatches(TemplateCategory? category)
        {
            if (category is null) return false;
            var required = category == TemplateCategory.Marketing ? 4 : 2;
            return (OptInStatusId & required) == required;
        }
    }

    private int _entityId;
    private bool _isAdHoc;
    private TemplateChoice? _selected;
    private IGaltaroClient? _client;
    /// <summary>
    /// Zero means no SMS line is chosen; Send then refuses selected SMS recipients, and the request
    /// sends null for the line.
    /// </summary>
    private int _smsChannelId;
    private bool _hasAnySmsChannel;

    private readonly ObservableCollection<RecipientItem> _recipients = [];
    private List<TemplateChoice> _choices = [];
    private Dictionary<ProviderKey, MessageTemplateProviderDto> _providersByKey = [];
    private IReadOnlyList<MessageTemplateProviderDto> _allProviders = [];
    private IReadOnlyList<MessageTemplateSummaryDto> _allTemplates = [];

    private TemplateSendContexts _sendContext = TemplateSendContexts.Customer;
    /// <summary>
    /// Union of the checked context chips plus _sendContext; it filters providers and therefore
    /// templates.
    /// </summary>
    private TemplateSendContexts _activeContexts = TemplateSendContexts.Customer;
    private readonly ObservableCollection<ContextChoice> _contextChoices = [];

    public SendMessageFlyoutContent()
    {
        InitializeComponent();
        RecipientsList.ItemsSource = _recipients;
    }

    // Marks the content as failed to load; Send stays disabled.
    public void ShowLoadError(string message)
    {
        StatusText.Text = "Couldn't load templates: " + message;
        SendButton.IsEnabled = false;
    }

    /// <summary>
    /// Callers should await this before the user interacts, since every handler reads state it
    /// fills.
    /// </summary>
    public async Task LoadAsync(
        IGaltaroClient client,
        int entityId,
        IReadOnlyList<EntityContactDto> contacts,
        int? preselectTemplateId = null,
        TemplateSendContexts sendContext = TemplateSendContexts.Customer)
    {
        _client = client;
        _entityId = entityId;
        _sendContext = sendContext;

        _recipients.Clear();
        StatusText.Text = string.Empty;

        // The three requests start before any await so they run concurrently; if one faults,
        // WhenAll rethrows and nothing below runs.
        var providersTask = client.GaltaroTenant.MessageTemplate.GetProvidersAsync();
        var templatesTask = client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync();
        var channelsTask = client.GaltaroTenant.Messaging.GetChannelsAsync();

        await Task.WhenAll(providersTask, templatesTask, channelsTask);

        // Result does not block here because WhenAll has already completed every task.
        var channels = channelsTask.Result;
        _hasAnySmsChannel = channels.Count > 0;
        SmsChannelCombo.ItemsSource = channels;

        // With exactly one line it is chosen automatically and the combo is hidden. With several,
        // nothing is preselected, so the user must pick a line before Send can go to SMS
        // recipients.
        if (channels.Count == 1)
        {
            _smsChannelId = channels[0].Id;
            SmsChannelCombo.SelectedIndex = 0;
            SmsChannelCombo.Visibility = Visibility.Collapsed;
        }
        else if (channels.Count > 1)
        {
            SmsChannelCombo.Visibility = Visibility.Visible;
        }
        else
        {
            SmsChannelCombo.Visibility = Visibility.Collapsed;
        }

        _allProviders = providersTask.Result;
        _allTemplates = templatesTask.Result;

        // Chips come first because RebuildTemplateChoices filters providers by the _activeContexts
        // they produce.
        BuildContextChips();
        RebuildTemplateChoices();
        // Falls back to the first choice, which is always the ad-hoc entry, when the preselected
        // id is missing or filtered out.
        TemplateCombo.SelectedItem = _choices.FirstOrDefault(c => c.TemplateId == preselectTemplateId)
                                     ?? _choices.FirstOrDefault();

        // Eligibility is refreshed explicitly after the recipients exist, because they were not
        // built yet when the template selection was set.
        BuildRecipients(contacts);
        RefreshRecipientEligibility();
        UpdateSendEnabled();
    }

    private void BuildContextChips()
    {
        // Only contexts that are both reachable from the opening context and supported by at least
        // one provider get a chip.
        var reachable = TemplateSendContextGraph.Reachable(_sendContext);

        var supported = TemplateSendContexts.None;
        foreach (var provider in _allProviders)
            supported |= provider.SupportedContexts;

        var choices = TemplateSendContextGraph.Split(reachable & supported);
        _contextChoices.Clear();
        foreach (var choice in choices)
            _contextChoices.Add(new ContextChoice(choice, ContextLabel(choice)));

        // Every chip starts checked, so the initial filter admits all offered contexts.
        _activeContexts = TemplateSendContexts.None;
        foreach (var choice in _contextChoices)
            _activeContexts |= choice.Context;
        _activeContexts |= _sendContext; // open component always keeps its context, even if unsupported

        ContextChips.ItemsSource = _contextChoices;
        // A single chip would offer no choice, so the selector only shows when there are two or
        // more.
        ContextChips.Visibility = _contextChoices.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
    }

    private static string ContextLabel(TemplateSendContexts context)
    {
        return context switch
        {
            TemplateSendContexts.Customer => "Customer",
            TemplateSendContexts.Appointment => "Appointment",
            TemplateSendContexts.Sale => "Order",
            TemplateSendContexts.Payment => "Payment",
            _ => context.ToString()
        };
    }

    private void RebuildTemplateChoices()
    {
        var previousChoice = TemplateCombo.SelectedItem as TemplateChoice;
        var previousTemplateId = previousChoice?.TemplateId;

        // Keeps providers supporting any active context. ToDictionary throws if two providers
        // share a key.
        _providersByKey = _allProviders
            .Where(p => (p.SupportedContexts & _activeContexts) != TemplateSendContexts.None)
            .ToDictionary(p => p.Key);

        // The ad-hoc entry is always first, so FirstOrDefault fallbacks select it.
        var choices = new List<TemplateChoice>
        {
            new() { DisplayName = "Ad-hoc message", TemplateId = null, IsAdHoc = true }
        };
        foreach (var template in _allTemplates.Where(t => _providersByKey.ContainsKey(t.ProviderKey)))
        {
            choices.Add(new TemplateChoice
            {
                DisplayName = template.Name ?? _providersByKey[template.ProviderKey].DisplayName,
                TemplateId = template.Id,
                ProviderKey = template.ProviderKey,
                IsAdHoc = false
            });
        }

        _choices = choices;
        TemplateCombo.ItemsSource = _choices;

        // On the first build nothing is selected yet and LoadAsync chooses the item; later
        // rebuilds keep the same template when it survives the filter, else fall back to ad-hoc.
        if (previousChoice is not null)
        {
            TemplateCombo.SelectedItem = _choices.FirstOrDefault(c => c.TemplateId == previousTemplateId)
                                         ?? _choices.FirstOrDefault();
        }
    }

    private void ContextChip_Loaded(object sender, RoutedEventArgs e)
    {
        if (sender is not ToggleButton chip || chip.DataContext is not ContextChoice choice) return;
        // Chips are realized by the items control, so their checked state and shape are set here
        // from _activeContexts rather than bound.
        chip.IsChecked = (_activeContexts & choice.Context) != TemplateSendContexts.None;

        var index = _contextChoices.IndexOf(choice);
        var count = _contextChoices.Count;
        // Rounds the chips as one segmented strip. For example, with three chips, index 0 gets
        // left corners, index 2 right corners and index 1 none.
        chip.CornerRadius = count <= 1
            ? new CornerRadius(4)
            : index == 0
                ? new CornerRadius(4, 0, 0, 4)
                : index == count - 1
                    ? new CornerRadius(0, 4, 4, 0)
                    : new CornerRadius(0);
    }

    private void ContextChip_Click(object sender, RoutedEventArgs e)
    {
        if (sender is not ToggleButton chip || chip.DataContext is not ContextChoice choice) return;

        if (chip.IsChecked == true)
        {
            _activeContexts |= choice.Context;
        }
        else
        {
            // Because _activeContexts also carries _sendContext, remaining can stay non-empty even
            // when every chip is unchecked, if the send context has no chip.
            var remaining = _activeContexts & ~choice.Context;
            if (remaining == TemplateSendContexts.None)
            {
                chip.IsChecked = true; // must keep at least one context active
                return;
            }
            _activeContexts = remaining;
        }

        // A context change can remove the selected template's provider, which changes the category
        // and thus who is eligible, so all three steps rerun in this order.
        RebuildTemplateChoices();
        RefreshRecipientEligibility();
        UpdateSendEnabled();
    }

    private void BuildRecipients(IReadOnlyList<EntityContactDto> contacts)
    {
        foreach (var c in contacts)
        {
            var (channel, glyph) = ResolveMediumDisplay((ContactMediumEnum)c.ContactMediumId);
            // Email contacts are dropped entirely. Other non-mobile mediums stay in the list with
            // channel None and are shown as ineligible.
            if (channel == SendChannelEnum.Email) continue;
            _recipients.Add(new RecipientItem
            {
                ContactId = c.Id,
                Display = c.Contact ?? string.Empty,
                Channel = channel,
                ChannelGlyph = glyph,
                OptInStatusId = c.OptInStatusId
            });
        }
    }

    private static (SendChannelEnum Channel, string Glyph) ResolveMediumDisplay(ContactMediumEnum medium)
    {
        return medium switch
        {
            ContactMediumEnum.MobileNumber => (SendChannelEnum.Sms, GlyphMessage),
            ContactMediumEnum.EmailAddress => (SendChannelEnum.Email, GlyphMail),
            _ => (SendChannelEnum.None, string.Empty)
        };
    }

    /// <summary>
    /// Ad-hoc messages take their category from the radio buttons; templates take it from their
    /// provider. It returns null with no selection or when the provider is no longer in
    /// _providersByKey, and null disables opt-in filtering.
    /// </summary>
    private TemplateCategory? ResolveCategory()
    {
        if (_selected is null) return null;
        if (_selected.IsAdHoc)
            return MarketingRadio.IsChecked == true ? TemplateCategory.Marketing : TemplateCategory.Transactional;

        if (_selected.ProviderKey is { } key && _providersByKey.TryGetValue(key, out var p))
            return p.Category;

        return null;
    }

    private void TemplateCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        _selected = TemplateCombo.SelectedItem as TemplateChoice;
        _isAdHoc = _selected?.IsAdHoc == true;
        AdHocPanel.Visibility = _isAdHoc ? Visibility.Visible : Visibility.Collapsed;

        RefreshRecipientEligibility();
        UpdateSendEnabled();
    }

    private void OnCategoryChanged(object sender, RoutedEventArgs e)
    {
        RefreshRecipientEligibility();
        UpdateSendEnabled();
    }

    private void OnInputChanged(object sender, object e) => UpdateSendEnabled();

    private void SmsChannelCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        _smsChannelId = SmsChannelCombo.SelectedItem is ChannelDto channel ? channel.Id : 0;
        UpdateSendEnabled();
    }

    private void RefreshRecipientEligibility()
    {
        // Resolved once before the loop so every row is judged against the same category.
        var category = ResolveCategory();

        foreach (var item in _recipients)
        {
            var channelAvailable = item.Channel switch
            {
                SendChannelEnum.Sms => _hasAnySmsChannel,
                SendChannelEnum.Email => true,
                _ => false
            };
            // Example: an SMS contact with OptInStatusId 2, a line configured and Marketing
            // selected fails the opt-in check, loses its selection and gets the opt-in tooltip.
            var eligible = item.Channel != SendChannelEnum.None && channelAvailable
                           && (category is null || item.OptInBitMatches(category));
            var wasEligible = item.IsEligible;

            item.IsEligible = eligible;
            if (!eligible)
            {
                item.IsSelected = false;
                if (item.Channel == SendChannelEnum.None)
                    item.Tooltip = "This contact medium can't receive SMS or email.";
                else if (!channelAvailable)
                    item.Tooltip = item.Channel == SendChannelEnum.Sms
                        ? "No SMS line configured for this tenant."
                        : "No email channel configured.";
                else if (category is not null)
                    item.Tooltip = $"Contact has not opted in to {category} messages.";
                else
                    item.Tooltip = null;
            }
            else
            {
                item.Tooltip = null;
                // Only rows that just became eligible are auto-selected; rows that were already
                // eligible keep whatever selection the user set.
                if (!wasEligible) item.IsSelected = true;
            }
        }
    }

    private void UpdateSendEnabled()
    {
        var hasSelection = _selected is not null;
        var hasRecipients = _recipients.Any(r => r.IsSelected);
        var adHocOk = !_isAdHoc || !string.IsNullOrWhiteSpace(AdHocBodyBox.Text);
        // An SMS line is only required when at least one selected recipient is an SMS contact.
        var hasSmsLine = !_recipients.Any(r => r.IsSelected && r.Channel == SendChannelEnum.Sms) || _smsChannelId != 0;

        SendButton.IsEnabled = hasSelection && hasRecipients && adHocOk && hasSmsLine;
    }

    private void Cancel_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke(this, EventArgs.Empty);

    public event EventHandler? CloseRequested;

    private async void Send_Click(object sender, RoutedEventArgs e)
    {
        if (_selected is null) return;

        // Both buttons are disabled while the request is in flight, which blocks a second send or
        // closing mid-send.
        SendButton.IsEnabled = false;
        CancelButton.IsEnabled = false;
        StatusText.Text = "Sending…";

        var request = new EntitySendMessageRequestDto
        {
            ContactIds = [.. _recipients.Where(r => r.IsSelected).Select(r => r.ContactId)],
            FromSmsNumber = _smsChannelId != 0 ? _smsChannelId : null
        };

        if (_selected.IsAdHoc)
        {
            request.AdHocBody = AdHocBodyBox.Text;
            // The category is read again from the radio at send time, matching what
            // ResolveCategory used for eligibility.
            request.AdHocCategory = MarketingRadio.IsChecked == true
                ? TemplateCategory.Marketing
                : TemplateCategory.Transactional;
        }
        else
        {
            // Non-ad-hoc choices are built only from templates, so their TemplateId is set.
            request.TemplateId = _selected.TemplateId!;
        }

        try
        {
            if (_client is null)
            {
                StatusText.Text = "Client not initialized.";
                return;
            }

            var result = await _client.GaltaroTenant.Entity.SendMessageAsync(_entityId, request);
            // The server reports how many sends went out and how many contacts it skipped.
            StatusText.Text = $"Sent to {result.SentCount}, skipped {result.SkippedCount}.";

            // The short pause leaves the result text on screen before the host is asked to close.
            await Task.Delay(900);
            CloseRequested?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            // On failure both buttons are re-enabled so the user can retry or cancel with the same
            // inputs.
            StatusText.Text = "Send failed: " + ex.Message;
            SendButton.IsEnabled = true;
            CancelButton.IsEnabled = true;
        }
    }
}
