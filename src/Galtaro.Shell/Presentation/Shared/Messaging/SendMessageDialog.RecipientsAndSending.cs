/*
 * Loads the template, SMS line and email sender choices for a dialog that messages contacts
 * grouped by subject record, then queues the selected contacts as one server-side bulk-send job.
 * LoadSendOptionsAsync fills the template combo and then the channel choices, and
 * ApplyTemplateChoice switches between an ad-hoc compose panel and a template. ApplyFilter
 * rebuilds the visible groups from all groups, and Selected reads only visible, selected contacts,
 * so the filters decide what can be sent. UpdateSummary enables the primary button, and once
 * QueueAsync succeeds the _queued flag freezes the summary while StartFollowing tracks progress
 * through the hub and a poll timer.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Collections.ObjectModel;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Entities.Enums;
using Galtaro.Data.Dto.MessageTemplates;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Presentation.Shared.Messaging;

/// <summary>
/// Sends a message to the contacts of one record or many. Callers differ only in the
/// <see cref="MessageRecipientSet"/> they supply; the recipient list shows one <i>group</i> per subject record.
/// </summary>
public sealed partial class SendMessageDialog : ContentDialog
{
    /// <summary>
    /// Returns the first available contact that can take a text, else the first available one that
    /// can take an email, else null; unavailable contacts are never considered, and ties follow the
    /// order of group.Contacts.
    /// </summary>
    private static RecipientChoice? PreferredAvailable(RecipientGroup group)
    {
        var available = group.Contacts.Where(c => c.IsAvailable).ToList();
        return available.FirstOrDefault(c => ContactMediumCapabilities.CanText((ContactMediumEnum)c.Source.ContactMediumId))
               ?? available.FirstOrDefault(c => ContactMediumCapabilities.CanEmail((ContactMediumEnum)c.Source.ContactMediumId));
    }

    /// <summary>
    /// The channel and sender fetches start before the template load is awaited, so all three
    /// requests run together; any failure outside the inner try is swallowed, leaving
    /// _sendersLoaded false and the channel choices unrefreshed.
    /// </summary>
    private async Task LoadSendOptionsAsync(IGaltaroClient client, int? templateId)
    {
        try
        {
            var channelsTask = client.GaltaroTenant.Messaging.GetAllChannelsAsync();
            var sendersTask = client.GaltaroTenant.Messaging.GetEmailSendOptionsAsync();
            await LoadTemplateChoicesAsync(client, templateId);

            var channels = await channelsTask;
            _allChannels = channels.ToList();
            // A sender failure is kept separate so the channels still show, with _emailOptions
            // left null.
            try
            {
                _emailOptions = await sendersTask;
            }
            catch
            {
                _emailOptions = null;
            }

            // This is set only after the channels arrived, whether or not the sender options did.
            _sendersLoaded = true;
            RefreshChannelChoices(CurrentType());
        }
        catch
        {
        }
    }

    /// <summary>
    /// The templates offered for sending: an ad-hoc message first, then every template whose provider
    /// supports a context reachable from the current one, sorted by name.
    /// </summary>
    private async Task LoadTemplateChoicesAsync(IGaltaroClient client, int? templateId)
    {
        // An ad-hoc message is always the first choice.
        string? saved = null;
        // The ad-hoc choice carries a null Id, which is how ApplyTemplateChoice tells it apart
        // from a template.
        var choices = new List<TemplateChoice> { new(null, "Ad-hoc message") };

        try
        {
            var providersTask = client.GaltaroTenant.MessageTemplate.GetProvidersAsync();
            var templatesTask = client.GaltaroTenant.MessageTemplate.GetAllTemplatesAsync();
            await Task.WhenAll(providersTask, templatesTask);

            // With no recipient set, the CRM send context is assumed; a provider is offered when
            // any bit of its SupportedContexts overlaps the reachable flags.
            var reachable = TemplateSendContextGraph.Reachable(_set?.Context ?? TemplateSendContexts.CrmSend);
            var offered = providersTask.Result
                                       .Where(p => (p.SupportedContexts & reachable) != 0)
                                       .Select(p => p.Key)
                                       .ToHashSet();
            // A duplicate provider key throws here, and the catch then leaves only the ad-hoc
            // choice.
            var providerCategories = providersTask.Result.ToDictionary(p => p.Key, p => p.Category);
            foreach (var t in templatesTask.Result)
            {
                // An explicit message type wins; for None, the provider's category is mapped
                // instead, and an unknown provider counts as Transactional. Every template is
                // recorded here, even one that is not offered.
                _templateTypes[t.Id] = t.MessageType != MessageTypeFlags.None
                                    ? t.MessageType
                                    : (providerCategories.TryGetValue(t.ProviderKey, out var cat) ? cat : TemplateCategory.Transactional)
                                        .ToMessageType();
                _templateVersions[t.Id] = (t.HasSmsVersion, t.HasEmailVersion);
            }

            // Only templates whose provider was offered are listed, ordered by name ignoring case;
            // a null name shows a placeholder.
            choices.AddRange(templatesTask.Result
                                          .Where(t => offered.Contains(t.ProviderKey))
                                          .OrderBy(t => t.Name, StringComparer.CurrentCultureIgnoreCase)
                                          .Select(t => new TemplateChoice(t.Id, t.Name ?? "(unnamed template)")));
        }
        catch
        {
            // No templates to offer; the ad-hoc message remains the only choice.
        }

        // An explicit templateId wins; otherwise the saved preference is parsed. For example, a
        // saved "42" selects template 42 if it is still listed, and otherwise the ad-hoc choice; a
        // saved empty string fails to parse, giving null, which matches the ad-hoc choice's null
        // Id.
        var preferred = templateId ?? (Preferences()?.TryGetMapValueSync(PreferenceLocation, TemplatePreference, out saved) == true
                                       && int.TryParse(saved, out var id)
                                           ? id
                                           : null);

        // Adding items and setting SelectedItem raise SelectionChanged; the flag makes
        // TemplateCombo_Changed ignore those, and the choice is applied once, explicitly, below.
        _loadingTemplates = true;
        foreach (var choice in choices)
        {
            TemplateCombo.Items.Add(choice);
        }
        TemplateCombo.SelectedItem = choices.FirstOrDefault(c => c.Id == preferred) ?? choices[0];
        _loadingTemplates = false;

        ApplyTemplateChoice((TemplateCombo.SelectedItem as TemplateChoice)?.Id);
    }

    private void TemplateCombo_Changed(object sender, SelectionChangedEventArgs e)
    {
        if (_loadingTemplates)
        {
            return;
        }

        ApplyTemplateChoice((TemplateCombo.SelectedItem as TemplateChoice)?.Id);
    }

    /// <summary>
    /// A null id means an ad-hoc message; the compose panel shows only for ad-hoc outside
    /// full-screen, and then the layout, type-dependent controls and summary are refreshed in that
    /// order.
    /// </summary>
    private void ApplyTemplateChoice(int? templateId)
    {
        _templateId = templateId;
        _isAdHoc = templateId is null;

        ComposePanel.Visibility = _isAdHoc && !_fullScreen ? Visibility.Visible : Visibility.Collapsed;
        FitToWindow();
        RefreshForType();
        UpdateSummary();
    }

    /// <summary>
    /// Returns null when the service lookup throws, so callers treat preferences as absent rather
    /// than failing.
    /// </summary>
    private static IUiPreferenceService? Preferences()
    {
        try
        {
            return ServiceLocator.GetService<IUiPreferenceService>();
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Builds one record's group with every contact listed; the contact types are resolved through
    /// the supplied callback into the displayed detail.
    /// </summary>
    private RecipientGroup BuildGroup(MessageSubject subject, List<SearchRecipientDto> contacts,
                                      Func<int, string> resolveContactType)
    {
        var group = new RecipientGroup
        {
            Subject = subject,
            Contacts = new ObservableCollection<RecipientChoice>()
        };

        // OrderBy is stable, so contacts sharing a ContactTypeId keep their input order.
        var ordered = contacts.OrderBy(c => c.ContactTypeId).ToList();

        // Preselect the first contact that can take a text, else the first that can take an email.
        var preferred = ordered.FirstOrDefault(c => ContactMediumCapabilities.CanText((ContactMediumEnum)c.ContactMediumId))
                        ?? ordered.FirstOrDefault(c => ContactMediumCapabilities.CanEmail((ContactMediumEnum)c.ContactMediumId));

        foreach (var c in ordered)
        {
            var choice = new RecipientChoice
            {
                Source = c,
                Detail = resolveContactType(c.ContactTypeId) + " — " + c.Contact,
                IsSelected = ReferenceEquals(c, preferred)
            };
            // Each handler captures its own group, so a toggle refreshes that group and the
            // overall summary.
            choice.SelectionChanged += (_, _) =>
            {
                group.Notify();
                UpdateSummary();
            };
            group.Contacts.Add(choice);
        }

        return group;
    }

    /// <summary>
    /// Starts from the set's own notes and adds counts of contacts that cannot be messaged and that
    /// lack consent for the given type.
    /// </summary>
    private void BuildReachInfo(MessageRecipientSet set, MessageTypeFlags type)
    {
        var notes = new List<string>(set.Notes);

        // A contact listed under several records is counted once; for example, three entries
        // sharing one ContactId count as one contact.
        var contacts = set.Contacts.DistinctBy(r => r.ContactId).ToList();

        var unreachable = contacts.Count(r => !Messageable(r));
        if (unreachable > 0)
        {
            notes.Add($"{unreachable:N0} contacts cannot be messaged — a landline or fax can only be called.");
        }

        // Only messageable contacts are tested for consent, so a landline is never counted in both
        // notes.
        var notOptedIn = contacts.Count(r => Messageable(r) && !Consented(r, type));
        if (notOptedIn > 0)
        {
            notes.Add($"{notOptedIn:N0} contacts have no {type.Label()} messaging consent on file.");
        }

        // The notes are joined with spaces, and the bar opens only when at least one note exists.
        ReachInfo.Message = string.Join(" ", notes);
        ReachInfo.IsOpen = notes.Count > 0;

        // A truncated set is a warning; otherwise the notes are informational.
        ReachInfo.Severity = set.Truncated ? InfoBarSeverity.Warning : InfoBarSeverity.Informational;
    }

    /// <summary>
    /// The item indexes 0, 1 and 2 must match the cases in Matches.
    /// </summary>
    private void BuildMediumFilter()
    {
        MediumFilter.Items.Clear();
        MediumFilter.Items.Add("All contacts");
        MediumFilter.Items.Add("Mobile only");
        MediumFilter.Items.Add("Email only");
        MediumFilter.SelectedIndex = 0;
    }

    /// <summary>
    /// Hidden contacts keep their IsSelected state, but Selected reads only VisibleContacts, so a
    /// hidden pick is not sent.
    /// </summary>
    private void ApplyFilter()
    {
        // A filter can empty a whole record — rebuild the group and drop it if nothing remains.
        _visible.Clear();
        foreach (var group in _all)
        {
            group.VisibleContacts.Clear();
            foreach (var choice in group.Contacts.Where(Matches))
            {
                group.VisibleContacts.Add(choice);
            }

            if (group.VisibleContacts.Count > 0)
            {
                _visible.Add(group);
            }
            // Every group is notified, including one just dropped, so its counts reflect the
            // emptied view.
            group.Notify();
        }

        UpdateSummary();
    }

    private bool Matches(RecipientChoice choice)
    {
        // The consent check uses the current message type, and it applies before the medium
        // filter.
        if (HideNotOptedIn.IsChecked == true && !Consented(choice.Source, CurrentType()))
        {
            return false;
        }

        // Index 0, or no selection, shows every contact.
        return MediumFilter.SelectedIndex switch
        {
            1 => choice.Source.ContactMediumId == (int)ContactMediumEnum.Mobile,
            2 => choice.Source.ContactMediumId == (int)ContactMediumEnum.Email,
            _ => true
        };
    }

    private void HideNotOptedIn_Changed(object sender, RoutedEventArgs e) => ApplyFilter();

    private void MediumFilter_Changed(object sender, SelectionChangedEventArgs e) => ApplyFilter();

    private void SelectAll_Click(object sender, RoutedEventArgs e) => SetVisible(selected: true);

    private void SelectNone_Click(object sender, RoutedEventArgs e) => SetVisible(selected: false);

    /// <summary>
    /// Only the visible contacts change; those hidden by a filter keep their selection.
    /// </summary>
    private void SetVisible(bool selected)
    {
        foreach (var group in _visible)
        {
            foreach (var choice in group.VisibleContacts)
            {
                choice.IsSelected = selected;
            }
            group.Notify();
        }
        UpdateSummary();
    }

    private void AdHocBody_Changed(object sender, TextChangedEventArgs e)
    {
        var length = AdHocBodyBox.Text?.Length ?? 0;
        // Up to 160 characters fit one segment; beyond that each segment holds 153. For example,
        // 161 or 306 characters give 2, and 307 gives 3.
        var segments = length == 0 ? 0 : length <= 160 ? 1 : (int)Math.Ceiling(length / 153d);

        AdHocLengthText.Text = length == 0
            ? string.Empty
            : $"{length:N0} characters · {segments} SMS segment{(segments == 1 ? string.Empty : "s")} per recipient";

        UpdateSummary();
    }

    private void AdHocCategory_Changed(object sender, RoutedEventArgs e)
    {
        RefreshForType();
        UpdateSummary();
    }

    // --- Sending -------------------------------------------------------

    private List<(RecipientGroup Group, RecipientChoice Choice)> Selected() =>
        _visible.SelectMany(g => g.VisibleContacts.Where(c => c.IsSelected).Select(c => (g, c))).ToList();

    /// <summary>
    /// Once queued, the summary is left alone so the sending message set in QueueAsync stays.
    /// </summary>
    private void UpdateSummary()
    {
        if (_queued)
        {
            return;
        }

        var selected = Selected();
        // Records are counted by distinct group, so three contacts from two records read as two.
        var subjects = selected.Select(s => s.Group).Distinct().Count();

        SummaryText.Text = selected.Count > 0
            ? $"{selected.Count:N0} contacts selected, across {subjects:N0} {_set?.SubjectNoun ?? "records"}."
            : "No recipients selected.";

        // A template send needs only a pick; an ad-hoc send also needs a body that is not blank.
        var adHocTextReady = !_isAdHoc || !string.IsNullOrWhiteSpace(AdHocBodyBox.Text);
        IsPrimaryButtonEnabled = selected.Count > 0 && adHocTextReady;
    }

    /// <summary>
    /// When FinalStatus is set, returning without cancelling lets the dialog close.
    /// </summary>
    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // Once the send has finished, the button just closes the dialog.
        if (FinalStatus is not null)
        {
            return;
        }

        // Cancelling keeps the dialog open to show progress, and the deferral holds the close
        // decision until QueueAsync finishes.
        args.Cancel = true;
        var deferral = args.GetDeferral();
        try
        {
            await QueueAsync();
        }
        finally
        {
            deferral.Complete();
        }
    }

    /// <summary>
    /// Hands the send to the API as one job, so it carries on even if this dialog is closed. Progress is
    /// reported back by the hub, with polling as a backstop.
    /// </summary>
    private async Task QueueAsync()
    {
        if (_client is null || _set is null)
        {
            return;
        }

        var selected = Selected();
        if (selected.Count == 0)
        {
            return;
        }

        // Inputs are locked before the request is awaited, so the picks cannot change mid-send.
        SetInputsEnabled(false);
        IsPrimaryButtonEnabled = false;

        // Null when no SMS line is chosen.
        var channelId = (ChannelCombo.SelectedItem as ChannelDto)?.Id;
        var request = new BulkSendMessageRequestDto
        {
            TemplateId = _templateId,
            FromSmsNumber = channelId,
            // The email sender only applies when an email contact is among the picks.
            EmailFrom = selected.Any(s => ContactMediumCapabilities.CanEmail((ContactMediumEnum)s.Choice.Source.ContactMediumId))
                            ? _emailFrom?.From
                            : null,
            Recipients = selected.Select(s => new BulkSendRecipientDto
            {
                Context = _set.Context,
                ContextId = s.Group.Subject.ContextId,
                EntityId = s.Choice.Source.EntityId,
                ContactId = s.Choice.Source.ContactId
            }).ToList()
        };

        if (_isAdHoc)
        {
            request.AdHocBody = AdHocBodyBox.Text;
            // Only a checked marketing radio makes the ad-hoc message promotional.
            request.AdHocCategory = MarketingRadio.IsChecked == true
                ? TemplateCategory.Promotional
                : TemplateCategory.Transactional;
        }

        BulkSendJobStatusDto status;
        try
        {
            status = await _client.GaltaroTenant.Messaging.QueueBulkSendAsync(request);
        }
        catch (Exception ex)
        {
            // On failure the inputs are unlocked, and UpdateSummary recomputes the button because
            // _queued is still false.
            ReachInfo.Message = "The send could not be started: " + ex.Message;
            ReachInfo.Severity = InfoBarSeverity.Error;
            ReachInfo.IsOpen = true;
            SetInputsEnabled(true);
            UpdateSummary();
            return;
        }

        // Set before the UI changes below so that UpdateSummary stops overwriting the summary.
        _queued = true;
        JobId = status.JobId;

        // Remember the picked SMS line and email sender for next time.
        if (channelId is { } line)
        {
            // Only a line that was actually used is remembered.
            SendFromChoices.RememberSmsLine(line);
        }

        // Remembers the sender only when the request carried one, that is, when an email contact
        // was picked.
        if (request.EmailFrom is { } remembered)
        {
            SendFromChoices.RememberEmailFrom(remembered);
        }

        var preferences = Preferences();
        if (preferences is not null)
        {
            var chosen = PreferenceLocation;
            var template = TemplatePreference;
            // An ad-hoc send saves an empty string, which later reloads as the ad-hoc choice; the
            // returned task is not awaited.
            preferences.SetMapValueAsync(chosen, template, _templateId?.ToString() ?? string.Empty);
        }

        ProgressPanel.Visibility = Visibility.Visible;
        CloseButtonText = "Close";
        SummaryText.Text = "Sending on the server. You can close this; the send carries on and reports when it finishes.";

        // The first status is shown at once, before any hub event or poll arrives.
        ShowProgress(status);
        StartFollowing();
    }

    private void SetInputsEnabled(bool enabled)
    {
        TemplateCombo.IsEnabled = enabled;
        SelectAllButton.IsEnabled = enabled;
        SelectNoneButton.IsEnabled = enabled;
        MediumFilter.IsEnabled = enabled;
        HideNotOptedIn.IsEnabled = enabled;
        AdHocBodyBox.IsEnabled = enabled;
        TransactionalRadio.IsEnabled = enabled;
        MarketingRadio.IsEnabled = enabled;
        GroupScroller.IsEnabled = enabled;
        ChannelCombo.IsEnabled = enabled;
        EmailFromCombo.IsEnabled = enabled;
        ReconnectPanel.IsEnabled = enabled;
    }

    // --- Progress ------------------------------------------------------

    private void StartFollowing()
    {
        try
        {
            // The hub is kept in _hub, alongside its progress subscription.
            _hub = ServiceLocator.GetService<IHubService>();
            if (_hub is not null)
            {
                _hub.BulkSendProgress += OnBulkSendProgress;
            }
        }
        catch
        {
            // No hub in this context — polling below carries it.
        }

        // The timer runs on the dialog's dispatcher queue, so each tick starts RefreshAsync on the
        // UI thread; it polls at PollInterval whether or not a hub was found.
        _pollTimer = DispatcherQueue.CreateTimer();
        _pollTimer.Interval = PollInterval;
        _pollTimer.Tick += (_, _) => _ = RefreshAsync();
        _pollTimer.Start();
    }
}
