using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

/// <summary>
/// Sends a communication to the recipients of a <see cref="MessageRecipientSet"/>,
/// letting the user pick among them, the SMS line and the sending address.
/// <see cref="ShowAsync"/> shows it and reports the queued count.
/// </summary>
public sealed partial class SendMessageDialog : ContentDialog
{
    // Names the remembered template per send context: what suits a campaign member
    // is rarely right for a delivery driver.
    private string TemplatePreference => "Template." + _set?.Context;

    private const double PreferredWidth = 720;
    private const string PreferenceLocation = "SendMessage";
    private MessageRecipientSet _set;
    private IGaltaroClient _client;
    private Func<int, string> _resolveContactType;
    private int? _templateId;
    private bool _isAdHoc;
    private EmailSenderOptionsDto _emailOptions;
    private bool _sendersLoaded;
    private EmailFromChoice _emailFrom;
    private EmailFromEnum? _pickedEmailFrom;
    private bool _queued;
    private bool _refreshing;
    private IHubService _hub;
    private DispatcherQueueTimer _pollTimer;
    private bool _fullScreen;
    private bool _settingPickers;
    private bool _loadingTemplates;

    private readonly ObservableCollection<RecipientGroup> _visible = new();
    private List<RecipientGroup> _all = new();
    private readonly List<BulkSendMessageRecipientResultDto> _rows = new();
    private readonly Dictionary<int, MessageTypeFlags> _templateTypes = new();
    private List<ChannelDto> _allChannels = new();

    /// <summary>Whether each template has an SMS and an email version.</summary>
    private readonly Dictionary<int, (bool Sms, bool Email)> _templateVersions = new();

    private MessageTypeFlags _builtType = MessageTypeFlags.Transactional;

    public SendMessageDialog()
    {
        InitializeComponent();
        DialogEnterKey.KeepInTextBox(AdHocBodyBox);
        GroupList.ItemsSource = _visible;
        // The panel reports the outcome, and adopts a reconnected mailbox straight
        // away so the diagnostics reflect it while the dialog is still open.
        ReconnectPanel.StatusChanged += (message, error) =>
        {
            ReachInfo.Message = message;
            ReachInfo.Severity = error ? InfoBarSeverity.Error : InfoBarSeverity.Informational;
            ReachInfo.IsOpen = true;
        };
        ReconnectPanel.Reconnected += OnMailboxReconnected;
        Opened += OnOpened;
        Closed += OnClosed;
        PrimaryButtonClick += OnPrimaryButtonClick;
    }

    /// <summary>
    /// The job once sent, or null while the dialog is still on the compose step.
    /// </summary>
    public Guid? JobId { get; private set; }

    /// <summary>The job's last status, captured once it finishes.</summary>
    public BulkSendJobStatusDto FinalStatus { get; private set; }

    public static async Task ShowAsync(XamlRoot xamlRoot, IGaltaroClient client,
                                       MessageRecipientSet set, int? templateId,
                                       Func<int, string> resolveContactType,
                                       Action<string> report)
    {
        var dialog = new SendMessageDialog();

        // Loaded before showing so the dialog opens with its recipients already in place.
        await dialog.LoadAsync(client, set, templateId, resolveContactType);
        dialog.XamlRoot = xamlRoot;
        await dialog.ShowAsync();

        // FinalStatus is set only once a job finishes, so cancelling reports nothing.
        if (report != null && dialog.FinalStatus != null)
        {
            report(Describe(dialog.FinalStatus));
        }
    }

    /// <summary>Describes a finished job: what was queued and skipped, or why it stopped.</summary>
    public static string Describe(BulkSendJobStatusDto status)
    {
        // Anything but Failed reads as a success count; a failure still reports what went out
        // before it stopped.
        if (status.State != BulkSendJobState.Failed)
        {
            return $"{status.SentCount:N0} messages queued, {status.SkippedCount:N0} skipped.";
        }

        return $"The send stopped: {status.Error} {status.SentCount:N0} messages were queued before it did.";
    }

    // --- Size: held to the window --------------------------------------------

    // A ContentDialog is capped by its own maxima, no matter its XAML: so without a
    // measure of its own, long status text or filter chips grow the dialog past the
    // screen, its buttons leave the window, and the recovery the dialog offers
    // cannot be reached.

    private void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        FitToWindow();

        if (XamlRoot != null)
        {
            // Unhooked in OnClosed, so a closed dialog does not keep resizing with the window.
            XamlRoot.Changed += OnXamlRootChanged;
        }
    }

    private void OnClosed(ContentDialog sender, ContentDialogClosedEventArgs args)
    {
        if (XamlRoot != null)
        {
            XamlRoot.Changed -= OnXamlRootChanged;
        }

        // Stops polling the job so it does not run on after the dialog is gone.
        StopFollowing();
    }

    private void OnXamlRootChanged(XamlRoot sender, XamlRootChangedEventArgs args) => FitToWindow();

    private void FitToWindow()
    {
        if (XamlRoot is not { } xr)
        {
            return;
        }

        var window = xr.Size;
        // A zero size is reported before layout; sizing then would collapse the dialog.
        if (window.Width <= 0 || window.Height <= 0)
        {
            return;
        }

        // 96 leaves a margin on both sides of the window.
        var width = _fullScreen ? window.Width - 96 : PreferredWidth;

        // Full screen only lifts the cap the host put on the dialog and its backdrop:
        // the surface itself is the same dialog either way.
        MaxWidth = _fullScreen ? window.Width : 860;
        // The backdrop is a template part, so it only exists once the template has been applied.
        if (GetTemplateChild("BackgroundElement") is FrameworkElement backdrop)
        {
            backdrop.MaxWidth = _fullScreen ? window.Width - 32 : 860;
            backdrop.MaxHeight = _fullScreen ? window.Height - 32 : 756;
        }

        // Never narrower than 260 nor wider than the target; e.g. a 700-wide window gives min(604,
        // 720) = 604.
        RootGrid.Width = Math.Clamp(window.Width - 96, 260, Math.Max(260, width));

        // Room below the title and above the window edge is split between the
        // recipients and the message, so neither can push the buttons away.
        var reserved = _fullScreen ? 260 : ComposePanel.Visibility == Visibility.Visible ? 520 : 330;
        // At least 140 stays for the recipients, even in a very short window.
        GroupScroller.MaxHeight = Math.Max(140, window.Height - reserved);
    }

    private void FullScreen_Click(object sender, RoutedEventArgs e)
    {
        _fullScreen = !_fullScreen;

        // Full screen gives the room to the recipients: the pickers and the
        // message step aside.
        var extra = _fullScreen ? Visibility.Collapsed : Visibility.Visible;
        TemplateCombo.Visibility = extra;
        FromPanel.Visibility = extra;
        // The message box returns on leaving full screen only for an ad hoc message.
        ComposePanel.Visibility = _fullScreen || !_isAdHoc ? Visibility.Collapsed : Visibility.Visible;
        FullScreenIcon.Symbol = _fullScreen ? Symbol.BackToWindow : Symbol.FullScreen;
        ToolTipService.SetToolTip(FullScreenButton, _fullScreen ? "Exit full screen" : "Full screen");
        FitToWindow();
    }

    // --- Filtering and selection by type ---------------------------------------

    /// <summary>Can the recipient be reached by text or email at all?</summary>
    private static bool Messageable(SearchRecipientDto r)
    {
        var medium = (ContactMediumEnum)r.ContactMediumId;
        return ContactMediumCapabilities.CanText(medium) || ContactMediumCapabilities.CanEmail(medium);
    }

    /// <summary>Has the recipient opted in to this class of message, and not opted out?</summary>
    private static bool Consented(SearchRecipientDto r, MessageTypeFlags type)
    {
        var bit = (int)MessageTypeFlagsExtensions.OptInBit(type);

        // The lowest bit marks an opt-out from everything.
        return (r.OptInStatusId & bit) == bit && (r.OptInStatusId & 1) == 0;
    }

    private MessageTypeFlags CurrentType()
    {
        if (!_isAdHoc)
        {
            // An unknown or missing template falls back to transactional, the narrower consent
            // class.
            return _templateId is { } id && _templateTypes.TryGetValue(id, out var type)
                ? type
                : MessageTypeFlags.Transactional;
        }

        // An ad hoc message takes its class from the choice made for it.
        return MarketingRadio.IsChecked == true ? MessageTypeFlags.Marketing : MessageTypeFlags.Transactional;
    }

    /// <summary>Loads the recipients, then the lines and addresses to send from.</summary>
    public async Task LoadAsync(IGaltaroClient client, MessageRecipientSet set,
                                int? templateId, Func<int, string> resolveContactType)
    {
        _client = client;
        _set = set;
        _resolveContactType = resolveContactType;

        // The template settles the message class, which decides which channels
        // and consents count.
        ApplyTemplateChoice(templateId);

        if (set.Title != null)
        {
            Title = set.Title;
        }

        // The class built here is recorded in _builtType, which RefreshForType compares against
        // later.
        BuildGroups(CurrentType());
        BuildMediumFilter();
        ApplyFilter();
        BuildReachInfo(set, _builtType);
        UpdateSummary();

        // Loaded last so the recipients show at once; until it finishes, availability leaves the
        // sender checks open.
        await LoadSendOptionsAsync(client, templateId);
    }

    /// <summary>Builds the groups from the recipients sendable for a class.</summary>
    private void BuildGroups(MessageTypeFlags type)
    {
        if (_set is null || _resolveContactType is null)
        {
            return;
        }

        _builtType = type;

        // Contacts that can be neither texted nor emailed never appear, so a subject with only
        // those is dropped below.
        var sendable = _set.Contacts.Where(Messageable).ToLookup(r => r.EntityId);

        // A subject is listed only with someone to send it to.
        var groups = _set.Subjects.Select(s => BuildGroup(s, sendable[s.EntityId].ToList(), _resolveContactType))
                                  .Where(g => g.Contacts.Count > 0);

        // Delivery subjects are sorted by title; every other context keeps the caller's order.
        _all = _set.Context == TemplateSendContexts.Delivery
            ? groups.OrderBy(g => g.Title, StringComparer.CurrentCultureIgnoreCase).ToList()
            : groups.ToList(); // In the order the subjects came

        ApplyAvailability();
    }

    /// <summary>
    /// Rebuilds for the current message class, once it differs from the one the
    /// groups were built for.
    /// </summary>
    private void RefreshForType()
    {
        // After queuing, the list is frozen to what was sent.
        if (_queued || _set is null)
        {
            return;
        }

        // Which SMS lines can carry this class must hold before anything else
        // consults them, and the consent the recipients are judged against
        // depends on the class too.
        var type = CurrentType();
        // Done even when the class is unchanged, since a template change can alter which versions
        // exist and so which pickers show.
        RefreshChannelChoices(type);

        // Rebuilding the groups resets the user's picks, so it only happens when the class truly
        // changed.
        if (type == _builtType)
        {
            return;
        }

        BuildGroups(type);
        ApplyFilter();
        BuildReachInfo(_set, type);
    }

    // --- SMS line and sending address ---------------------------------------------

    /// <summary>
    /// Offers the SMS lines and sending addresses that may carry a class of message,
    /// keeping the current pick, else the remembered one, else the first.
    /// </summary>
    private void RefreshChannelChoices(MessageTypeFlags type)
    {
        var (sms, email) = CurrentVersions();
        IReadOnlyList<SearchRecipientDto> contacts = _set?.Contacts ?? Array.Empty<SearchRecipientDto>();
        var anyTexted = contacts.Any(c => ContactMediumCapabilities.CanText((ContactMediumEnum)c.ContactMediumId));
        var anyEmailed = contacts.Any(c => ContactMediumCapabilities.CanEmail((ContactMediumEnum)c.ContactMediumId));

        // Filling the pickers raises their change events; the flag makes the handlers ignore them,
        // so a refill is not taken for a user's choice and the remembered sender is not
        // overwritten.
        _settingPickers = true;

        var lines = _allChannels.Where(c => MessageTypeFlagsExtensions.Allows(c.MessageTypes, type)).ToList();
        var current = (ChannelCombo.SelectedItem as ChannelDto)?.Id;
        var remembered = SendFromChoices.RememberedSmsLine();

        ChannelCombo.Items.Clear();
        foreach (var line in lines)
        {
            ChannelCombo.Items.Add(line);
        }

        var pick = lines.FirstOrDefault(c => c.Id == current)
                   ?? lines.FirstOrDefault(c => c.Id == remembered)
                   ?? lines.FirstOrDefault();
        if (pick != null)
        {
            ChannelCombo.SelectedItem = pick;
        }

        // A choice is only worth showing where there is one to make.
        ChannelCombo.Visibility = sms && anyTexted && lines.Count > 1 ? Visibility.Visible : Visibility.Collapsed;

        var senders = SendFromChoices.For(_emailOptions, type);
        // A sender the user chose outlives a change of class when the new list still has it;
        // otherwise the current one is kept if it can.
        _emailFrom = SendFromChoices.Pick(senders, _pickedEmailFrom ?? _emailFrom?.From);
        EmailFromCombo.ItemsSource = senders;
        EmailFromCombo.SelectedItem = _emailFrom;

        // Cleared before the visibility and reconnect updates, which raise no picker events and
        // need no guard.
        _settingPickers = false;

        EmailFromCombo.Visibility = email && anyEmailed && senders.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        ReconnectPanel.Show(email && anyEmailed && _emailFrom?.Option is { NeedsReconnect: true } option
            ? option.Reconnect
            : null);

        // The picks may now differ, so every recipient's availability is judged again.
        ApplyAvailability();
    }

    private void EmailFromCombo_Changed(object sender, SelectionChangedEventArgs e)
    {
        // Picking the same sender again is ignored, so it is not recorded as a deliberate choice.
        if (_settingPickers || EmailFromCombo.SelectedItem is not EmailFromChoice choice || choice == _emailFrom)
        {
            return;
        }

        _emailFrom = choice;
        _pickedEmailFrom = choice.From;
        ReconnectPanel.Show(choice.Option is { NeedsReconnect: true } option ? option.Reconnect : null);
        ApplyAvailability();
    }

    private void ChannelCombo_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (!_settingPickers)
        {
            ApplyAvailability();
        }
    }

    private void OnMailboxReconnected(string address)
    {
        // Cleared on the cached option so availability stops blaming the mailbox without a reload.
        if (_emailOptions?.Mine is { } mine)
        {
            mine.NeedsReconnect = false;
            mine.Reconnect = null;
        }

        ReachInfo.Message = "Reconnected " + address + ".";
        ReachInfo.Severity = InfoBarSeverity.Success;
        ReachInfo.IsOpen = true;
        ApplyAvailability();
    }

    /// <summary>Whether the chosen template has an SMS and an email version; an ad hoc message has both.</summary>
    private (bool Sms, bool Email) CurrentVersions()
    {
        if (!_isAdHoc && _templateId is { } id && _templateVersions.TryGetValue(id, out var versions))
        {
            return versions;
        }

        return (true, true);
    }

    /// <summary>
    /// Marks each recipient that cannot be sent this message, with the reason, and
    /// keeps a group that had a pick with one where another can stand in.
    /// </summary>
    private void ApplyAvailability()
    {
        if (_queued)
        {
            return;
        }

        var type = CurrentType();
        var (sms, email) = CurrentVersions();
        var line = ChannelCombo.SelectedItem as ChannelDto;

        foreach (var group in _all)
        {
            var hadPick = group.Contacts.Any(c => c.IsSelected);

            foreach (var choice in group.Contacts)
            {
                var medium = (ContactMediumEnum)choice.Source.ContactMediumId;

                if (!Consented(choice.Source, type))
                {
                    // Opt-out is checked first so it outweighs a missing opt-in; the lowest bit
                    // set means the contact refused everything, whatever other bits say.
                    choice.Unavailable = (choice.Source.OptInStatusId & 1) != 0
                        ? "Contact has opted out of messages."
                        : "Contact has not opted in to " + MessageTypeFlagsExtensions.Label(type) + " messages.";
                }
                else if (ContactMediumCapabilities.CanText(medium))
                {
                    // An SMS line is only judged missing once senders have loaded, so the list
                    // does not show every texted contact as unreachable while loading.
                    choice.Unavailable = !sms
                        ? "This template has no SMS version."
                        : _sendersLoaded && line == null
                            ? "No SMS line carries " + MessageTypeFlagsExtensions.Label(type) + " messages."
                            : null;
                }
                else if (!email)
                {
                    choice.Unavailable = "This template has no email version.";
                }
                else if (!_sendersLoaded)
                {
                    // Until the sending addresses load, an emailed contact is not marked, for the
                    // same reason as the SMS line.
                    choice.Unavailable = null;
                }
                else if (_emailFrom == null)
                {
                    choice.Unavailable = SendFromChoices.NoSenderReason(_emailOptions, type);
                }
                else
                {
                    choice.Unavailable = _emailFrom.Option.NeedsReconnect
                        ? "Reconnect " + _emailFrom.Option.Address + " to email this contact, or pick another sender."
                        : null;
                }
            }

            // A group the user had picked from keeps one pick: if marking left none selected,
            // another available contact stands in. A group with no pick before is left with none.
            if (hadPick && !group.Contacts.Any(c => c.IsSelected) && PreferredAvailable(group) is { } stand)
            {
                stand.IsSelected = true;
            }

            group.Notify();
        }

        UpdateSummary();
    }
}
