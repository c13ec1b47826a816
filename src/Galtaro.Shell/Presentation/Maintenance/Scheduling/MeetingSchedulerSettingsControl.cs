/*
 * Edits a working copy of the meeting scheduler admin settings, one section at a time. Apply takes
 * a loaded settings object, clears its three secret fields, records the saved JSON and a baseline
 * signature, then rebuilds the section list and selects a node. Selecting a node runs Populate,
 * which shows one panel and fills its fields while _loading is set, so change handlers don't copy
 * the half-filled form back. Edits go through OnEdited: Collect copies the current section into
 * _working, titles are refreshed, and the dirty flag is set by comparing Signature with the
 * baseline. Adding a host or meeting type appends to the working settings, rebuilds the nodes and
 * selects the new entry.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

/// <summary>
/// The per-server meeting scheduler set-up screen. Sections on the left, the open one's fields on the
/// right; the working copy is bound to the form and saved once when Save is pressed.
/// </summary>
public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    // ---- Load ------------------------------------------------------------------

    // OnLoaded (options and settings fetched together, then BindLookups and Apply) is in .Loading.cs.

    private void BindLookups()
    {
        // Each combo gets its own list from WithNone, so combos fed from the same options don't
        // share one list instance, and each list starts with its own "none" label.
        EmployeeRoleCombo.ItemsSource = WithNone(_options.EventRoles, "(any role except the booker's)");
        ContactRoleCombo.ItemsSource = WithNone(_options.EventRoles, "(the default contact role)");
        NeedsReviewCombo.ItemsSource = WithNone(_options.EventStatuses, "(leave the status unchanged)");
        PendingApprovalCombo.ItemsSource = WithNone(_options.EventStatuses, "(leave the status unchanged)");
        LinkFieldCombo.ItemsSource = WithNone(_options.EventCustomFields, "(don't store)");
        ProviderFieldCombo.ItemsSource = WithNone(_options.EventCustomFields, "(don't store)");
        ExternalIdFieldCombo.ItemsSource = WithNone(_options.EventCustomFields, "(don't store)");
        OpenSlotTypeCombo.ItemsSource = WithNone(_options.EventTypes, "(not bookable)");
        BookedTypeCombo.ItemsSource = WithNone(_options.EventTypes, "(not bookable)");
        BookedStatusCombo.ItemsSource = WithNone(_options.EventStatuses, "(leave the status unchanged)");
    }

    /// <summary>
    /// Puts an entry with Id 0 in front of the given items, labelled with the caller's text. For
    /// example, three event roles give a four-item list with the "none" entry at index 0.
    /// </summary>
    private static List<CalendarLookupOptionDto> WithNone(IEnumerable<CalendarLookupOptionDto> items, string noneLabel)
    {
        var list = new List<CalendarLookupOptionDto> { new() { Id = 0, Name = noneLabel } };
        list.AddRange(items);
        return list;
    }

    /// <summary>
    /// Binds a loaded settings object to the form. The saved JSON is captured here so the dirty flag
    /// and the unsaved-changes prompt compare against what is actually on the server.
    /// </summary>
    private void Apply(MeetingSchedulerAdminSettingsDto dto, bool keepSelection)
    {
        // Remember where the user was before the working copy is replaced, so saving doesn't jump back
        // to General.
        var (kind, index) = keepSelection ? SelectionPosition() : (SectionKind.General, 0);

        // The secrets are cleared before _savedJson is taken, so the captured JSON holds no secret
        // text; the secret boxes below are blanked to match.
        _working = dto;
        _working.TeamsClientSecret = null;
        _working.ZoomClientSecret = null;
        _working.GoogleMeetServiceAccountJson = null;
        _savedJson = JsonSerializer.Serialize(_working, MeetingSchedulerJsonContext.Default.MeetingSchedulerAdminSettingsDto);

        // Writing to the secret boxes can raise their change events, and OnEdited returns early
        // while _loading is true, so these resets aren't collected as edits.
        _loading = true;
        TeamsSecretBox.Password = string.Empty;
        ZoomSecretBox.Password = string.Empty;
        GoogleJsonBox.Text = string.Empty;
        _loading = false;

        // RebuildNodes creates new node objects, which is why the position was read before this
        // call. The baseline is taken only after Select has filled the form, so a fresh load
        // compares equal and is not dirty.
        RebuildNodes();
        Select(kind, index);
        _baselineSignature = Signature();
        ActionBar.IsDirty = false;
    }

    /// <summary>
    /// Covers the Settings payload plus the three secret inputs, joined by "|". Pasting a Zoom
    /// secret changes the second segment, so the signature differs from the baseline even though
    /// secrets are not part of Settings.
    /// </summary>
    private string Signature() => JsonSerializer.Serialize(_working.Settings, MeetingSchedulerJsonContext.Default.MeetingSchedulerCapabilityPayloadDto)
        + "|" + TeamsSecretBox.Password + "|" + ZoomSecretBox.Password + "|" + GoogleJsonBox.Text;

    /// <summary>
    /// Fixed order: General, then hosts and meeting types in their list order, then Teams, Zoom and
    /// Google Meet. Select relies on this order when it picks a node by its index among nodes of
    /// the same kind.
    /// </summary>
    private void RebuildNodes()
    {
        _nodes.Clear();
        _nodes.Add(new(SectionKind.General, null));
        foreach (var host in _working.Settings.Hosts)
            _nodes.Add(new(SectionKind.Host, host));
        foreach (var type in _working.Settings.MeetingTypes)
            _nodes.Add(new(SectionKind.MeetingType, type));
        _nodes.Add(new(SectionKind.Teams, null));
        _nodes.Add(new(SectionKind.Zoom, null));
        _nodes.Add(new(SectionKind.GoogleMeet, null));
        RefreshTitles();
    }

    /// <summary>Re-derives the left-panel titles from the working copy.</summary>
    private void RefreshTitles()
    {
        // Titles are updated in place on the existing nodes, so OnEdited can call this after every
        // edit without rebuilding the list.
        foreach (var node in _nodes)
        {
            switch (node.Kind)
            {
                case SectionKind.General:
                    node.Title = "General";
                    node.Subtitle = "Booking link, notice, statuses";
                    break;
                // A Host or MeetingType node whose Item is not the matching DTO falls through
                // every case and keeps its old title.
                case SectionKind.Host when node.Item is MeetingHostDto host:
                    node.Title = string.IsNullOrWhiteSpace(host.DisplayName) ? "(unnamed host)" : host.DisplayName;
                    node.Subtitle = host.IsActive ? "Host" : "Host (not bookable)";
                    break;
                case SectionKind.MeetingType when node.Item is MeetingTypeDto type:
                    node.Title = string.IsNullOrWhiteSpace(type.Name) ? "(unnamed meeting type)" : type.Name;
                    // The key is shown after the slash as stored; an empty key gives "Meeting
                    // type, /".
                    node.Subtitle = "Meeting type, /" + type.Key;
                    break;
                case SectionKind.Teams:
                    node.Title = "Microsoft Teams";
                    // "Set up" only means the provider object is non-null. Collect sets it to null
                    // when the ids and secret box are all empty.
                    node.Subtitle = _working.Settings.Teams is null ? "Not set up" : "Set up";
                    break;
                case SectionKind.Zoom:
                    node.Title = "Zoom";
                    node.Subtitle = _working.Settings.Zoom is null ? "Not set up" : "Set up";
                    break;
                case SectionKind.GoogleMeet:
                    node.Title = "Google Meet";
                    node.Subtitle = _working.Settings.GoogleMeet is null ? "Not set up" : "Set up";
                    break;
            }
        }
    }

    /// <summary>Which node is selected now, and its index among that kind - read before the list is rebuilt.</summary>
    private (SectionKind Kind, int Index) SelectionPosition()
    {
        // With nothing selected yet, the position falls back to the first General node.
        if (_current is null)
            return (SectionKind.General, 0);
        var peers = _nodes.Where(n => n.Kind == _current.Kind).ToList();
        // IndexOf returns -1 when _current is not among _nodes; Math.Max turns that into 0, the
        // first node of the same kind.
        return (_current.Kind, Math.Max(0, peers.IndexOf(_current)));
    }

    private void Select(SectionKind kind, int index)
    {
        var peers = _nodes.Where(n => n.Kind == kind).ToList();
        // The index is clamped to the last peer: index 3 with two host nodes picks host index 1.
        // With no nodes of that kind, it falls back to _nodes[0], which RebuildNodes always makes
        // General.
        var node = peers.Count == 0 ? _nodes[0] : peers[Math.Min(index, peers.Count - 1)];
        SectionList.SelectedItem = node;
        // Populate is called directly, so the panel is filled even when no SelectionChanged event
        // is raised for this assignment.
        Populate(node);
    }

    private void SectionList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The reference check skips repopulating the node already shown, so the open section's
        // fields are not reloaded over themselves.
        if (SectionList.SelectedItem is SectionNode node && !ReferenceEquals(node, _current))
            Populate(node);
    }

    /// <summary>Shows one section and fills its fields.</summary>
    private void Populate(SectionNode node)
    {
        // _current is set first so later edits are collected into this node. The try/finally
        // ensures _loading is cleared even if filling a field throws, or every later edit would be
        // ignored.
        _current = node;
        _loading = true;
        try
        {
            GeneralPanel.Visibility = node.Kind == SectionKind.General ? Visibility.Visible : Visibility.Collapsed;
            HostPanel.Visibility = node.Kind == SectionKind.Host ? Visibility.Visible : Visibility.Collapsed;
            TypePanel.Visibility = node.Kind == SectionKind.MeetingType ? Visibility.Visible : Visibility.Collapsed;
            TeamsPanel.Visibility = node.Kind == SectionKind.Teams ? Visibility.Visible : Visibility.Collapsed;
            ZoomPanel.Visibility = node.Kind == SectionKind.Zoom ? Visibility.Visible : Visibility.Collapsed;
            GooglePanel.Visibility = node.Kind == SectionKind.GoogleMeet ? Visibility.Visible : Visibility.Collapsed;
            // The last connection test result is cleared so it isn't shown under a different
            // section.
            TestConnectionResult.Text = string.Empty;

            var settings = _working.Settings;
            switch (node.Kind)
            {
                case SectionKind.General:
                    // Without a stored URL, the box shows an explanatory text and regeneration is
                    // disabled.
                    BookingUrlBox.Text = _working.BookingPageUrl ?? "(issued when you first save)";
                    RegenerateButton.IsEnabled = _working.BookingPageUrl is not null;
                    AnnouncementBox.Text = settings.Announcement ?? string.Empty;
                    AnnouncementFromPicker.Date = ToPickerDate(settings.AnnouncementShowFrom);
                    AnnouncementUntilPicker.Date = ToPickerDate(settings.AnnouncementShowUntil);
                    MinLeadBox.Value = settings.SlotWindow.MinLeadMinutes;
                    MaxDaysBox.Value = settings.SlotWindow.MaxDaysAhead;
                    ShowWeekendsToggle.IsOn = settings.SlotWindow.ShowWeekends;
                    SelectId(EmployeeRoleCombo, settings.EmployeeEventRoleId);
                    SelectId(ContactRoleCombo, settings.ContactEventRoleId);
                    SelectId(NeedsReviewCombo, settings.NeedsReviewEventStatusId);
                    SelectId(PendingApprovalCombo, settings.PendingApprovalEventStatusId);
                    SelectId(LinkFieldCombo, settings.MeetingLinkCustomFieldId);
                    SelectId(ProviderFieldCombo, settings.MeetingProviderCustomFieldId);
                    SelectId(ExternalIdFieldCombo, settings.ExternalMeetingIdCustomFieldId);
                    break;

                case SectionKind.Host when node.Item is MeetingHostDto host:
                    // Before the Name box is filled, so stepping back to the list selects the name just entered.
                    HostEntityBox.SetInitialSearch(host.DisplayName);
                    HostNameBox.Text = host.DisplayName;
                    HostTitleBox.Text = host.Title ?? string.Empty;
                    HostBioBox.Text = host.Bio ?? string.Empty;
                    HostPhotoBox.Text = host.PhotoUrl ?? string.Empty;
                    HostActiveToggle.IsOn = host.IsActive;
                    HostLinkIdBox.Text = host.PublicHostId;
                    // HostProviderOptions needs an entry for every ProviderOverride value,
                    // including null, because First throws when nothing matches.
                    HostProviderCombo.SelectedItem = HostProviderOptions.First(p => p.Kind == host.ProviderOverride);
                    HostMailboxBox.Text = host.MailboxAddress ?? string.Empty;
                    HostNotifyBox.Text = host.NotificationEmail ?? string.Empty;
                    HostStaticLinkBox.Text = host.StaticLink ?? string.Empty;
                    HostPhoneBox.Text = host.PhoneNumber ?? string.Empty;
                    HostLocationBox.Text = host.LocationText ?? string.Empty;
                    HostUrlsBox.Text = HostLinks(host);
                    break;

                case SectionKind.MeetingType when node.Item is MeetingTypeDto type:
                    TypeNameBox.Text = type.Name;
                    TypeKeyBox.Text = type.Key;
                    TypeUrlBox.Text = TypeLink(type);
                    TypeDescriptionBox.Text = type.Description ?? string.Empty;
                    DurationBox.Value = type.DurationMinutes;
                    TypeProviderCombo.SelectedItem = TypeProviderOptions.First(p => p.Kind == type.Provider);
                    TypeLocationBox.Text = type.LocationText ?? string.Empty;
                    SelectId(OpenSlotTypeCombo, type.OpenSlotEventTypeId);
                    SelectId(BookedTypeCombo, type.BookedEventTypeId);
                    SelectId(BookedStatusCombo, type.BookedEventStatusId);
                    RequiresApprovalToggle.IsOn = type.RequiresApproval;
                    // Subjects are shown one per line; Collect splits them back on line breaks.
                    SubjectsBox.Text = string.Join(Environment.NewLine, type.Subjects);
                    FreeTextPromptBox.Text = type.FreeTextPrompt ?? string.Empty;
                    // The list gets a fresh copy of the hosts. Only hosts whose PublicHostId is in
                    // EligibleHostIds are reselected, so an id that matches no host is not shown,
                    // and it is dropped when Collect rebuilds the list from the selection.
                    EligibleHostsList.ItemsSource = settings.Hosts.ToList();
                    EligibleHostsList.SelectedItems.Clear();
                    foreach (var host in settings.Hosts.Where(h => type.EligibleHostIds.Contains(h.PublicHostId)))
                        EligibleHostsList.SelectedItems.Add(host);
                    break;

                case SectionKind.Teams:
                    TeamsDirectoryBox.Text = settings.Teams?.DirectoryId ?? string.Empty;
                    TeamsClientBox.Text = settings.Teams?.ClientId ?? string.Empty;
                    // The secret itself was cleared in Apply, so only the TeamsHasSecret flag
                    // tells whether one is stored; the placeholder is the only sign of it.
                    TeamsSecretBox.PlaceholderText = _working.TeamsHasSecret ? "Stored. Leave blank to keep it." : "Paste the client secret value";
                    break;

                case SectionKind.Zoom:
                    ZoomAccountBox.Text = settings.Zoom?.AccountId ?? string.Empty;
                    ZoomClientBox.Text = settings.Zoom?.ClientId ?? string.Empty;
                    ZoomSecretBox.PlaceholderText = _working.ZoomHasSecret ? "Stored. Leave blank to keep it." : "Paste the client secret";
                    break;

                case SectionKind.GoogleMeet:
                    // The toggle is on exactly when a Google Meet object exists in the working
                    // settings.
                    GoogleEnabledToggle.IsOn = settings.GoogleMeet is not null;
                    // The account and client ids come back from a stored key; they are not editable here.
                    GoogleAccountText.Text = settings.GoogleMeet?.ServiceAccountEmail is { } account
                        ? $"Service account: {account}{Environment.NewLine}Client ID for domain-wide delegation: {settings.GoogleMeet.ClientId ?? "(not in the key file)"}"
                        : "No key file stored yet.";
                    GoogleJsonBox.PlaceholderText = _working.GoogleMeetHasKey ? "Stored. Paste a new key file only to replace it." : "Paste the whole JSON key file here";
                    break;
            }

            MasterDetail.ShowDetail(true);
            MasterDetail.SetHasSelection(true);
        }
        finally
        {
            _loading = false;
        }
    }

    // ---- Edits in ----------------------------------------------------------------

    /// <summary>Copies the form into the working DTO and recounts the dirty flag.</summary>
    private void OnEdited()
    {
        // Writes made while Populate or Apply fills the form are ignored, as are edits made before
        // any section has been shown.
        if (_loading || _current is null)
            return;
        Collect(_current);
        RefreshTitles();
        // Because the form is compared with the baseline rather than flagged on any change, typing
        // a value and then restoring the original clears the dirty flag again.
        ActionBar.IsDirty = Signature() != _baselineSignature;
    }

    /// <summary>
    /// The host picked off the entity control. While the host's name is still empty the name is
    /// filled from the entity's File As, so picking an entity is one step rather than two.
    /// </summary>
    private void OnHostEntityChosen(object sender, EntitySearchResultDto dto)
    {
        // Ignored unless a host section is open; the entity id is stored on that host directly.
        if (_current?.Item is not MeetingHostDto host)
            return;
        host.EntityId = dto.Id;
        // OnEdited is called here only in the else branch. When the name box is filled from
        // FileAs, this method does not call OnEdited itself.
        if (string.IsNullOrWhiteSpace(HostNameBox.Text))
            HostNameBox.Text = dto.FileAs;
        else
            OnEdited();
    }

    /// <summary>Copies one section's fields into the working DTO.</summary>
    private void Collect(SectionNode node)
    {
        // Only the fields of the given node's section are read, since the boxes of other sections
        // are hidden and hold stale values.
        var settings = _working.Settings;
        switch (node.Kind)
        {
            case SectionKind.General:
                settings.Announcement = NullIfBlank(AnnouncementBox.Text);
                settings.AnnouncementShowFrom = FromPickerDate(AnnouncementFromPicker.Date);
                settings.AnnouncementShowUntil = FromPickerDate(AnnouncementUntilPicker.Date);
                settings.SlotWindow.MinLeadMinutes = IntOf(MinLeadBox);
                settings.SlotWindow.MaxDaysAhead = IntOf(MaxDaysBox);
                settings.SlotWindow.ShowWeekends = ShowWeekendsToggle.IsOn;
                settings.EmployeeEventRoleId = IdOf(EmployeeRoleCombo);
                settings.ContactEventRoleId = IdOf(ContactRoleCombo);
                settings.NeedsReviewEventStatusId = IdOf(NeedsReviewCombo);
                settings.PendingApprovalEventStatusId = IdOf(PendingApprovalCombo);
                settings.MeetingLinkCustomFieldId = IdOf(LinkFieldCombo);
                settings.MeetingProviderCustomFieldId = IdOf(ProviderFieldCombo);
                settings.ExternalMeetingIdCustomFieldId = IdOf(ExternalIdFieldCombo);
                break;

            case SectionKind.Host when node.Item is MeetingHostDto host:
                // The old id is kept so the meeting types that point at this host can be rewritten
                // after the change.
                var oldId = host.PublicHostId;
                host.DisplayName = HostNameBox.Text;
                host.Title = NullIfBlank(HostTitleBox.Text);
                host.Bio = NullIfBlank(HostBioBox.Text);
                host.PhotoUrl = NullIfBlank(HostPhotoBox.Text);
                host.IsActive = HostActiveToggle.IsOn;
                host.PublicHostId = HostLinkIdBox.Text.Trim();
                host.ProviderOverride = (HostProviderCombo.SelectedItem as ProviderOption)?.Kind;
                host.MailboxAddress = NullIfBlank(HostMailboxBox.Text);
                host.NotificationEmail = NullIfBlank(HostNotifyBox.Text);
                host.StaticLink = NullIfBlank(HostStaticLinkBox.Text);
                host.PhoneNumber = NullIfBlank(HostPhoneBox.Text);
                host.LocationText = NullIfBlank(HostLocationBox.Text);
                // A changed id must follow through to the meeting types that pick this host.
                if (oldId != host.PublicHostId && oldId.Length > 0)
                {
                    // Each type's list is replaced by a new list with the old id swapped in place.
                    // For example, ["a","b"] with host "a" renamed to "c" becomes ["c","b"].
                    foreach (var type in settings.MeetingTypes)
                        type.EligibleHostIds = type.EligibleHostIds.Select(id => id == oldId ? host.PublicHostId : id).ToList();
                }
                // The link text depends on PublicHostId, so it is rebuilt after the id may have
                // changed.
                HostUrlsBox.Text = HostLinks(host);
                break;

            case SectionKind.MeetingType when node.Item is MeetingTypeDto type:
                type.Name = TypeNameBox.Text;
                type.Key = TypeKeyBox.Text.Trim();
                type.Description = NullIfBlank(TypeDescriptionBox.Text);
                type.DurationMinutes = IntOf(DurationBox);
                // With no provider selected, the enum's default value is stored.
                type.Provider = (TypeProviderCombo.SelectedItem as ProviderOption)?.Kind ?? default;
                type.LocationText = NullIfBlank(TypeLocationBox.Text);
                type.OpenSlotEventTypeId = IdOf(OpenSlotTypeCombo);
                type.BookedEventTypeId = IdOf(BookedTypeCombo);
                type.BookedEventStatusId = IdOf(BookedStatusCombo);
                type.RequiresApproval = RequiresApprovalToggle.IsOn;
                // The text is split on CR and LF, with empty entries removed and the rest trimmed:
                // "A\r\n\r\n B " becomes ["A","B"].
                type.Subjects = SubjectsBox.Text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).ToList();
                type.FreeTextPrompt = NullIfBlank(FreeTextPromptBox.Text);
                // Eligible hosts are taken only from the list selection, by their current
                // PublicHostId.
                type.EligibleHostIds = EligibleHostsList.SelectedItems.OfType<MeetingHostDto>().Select(h => h.PublicHostId).ToList();
                TypeUrlBox.Text = TypeLink(type);
                break;

            case SectionKind.Teams:
                var teamsClient = NullIfBlank(TeamsClientBox.Text);
                var teamsDirectory = NullIfBlank(TeamsDirectoryBox.Text);
                // Teams is null only when the client id, the directory id and the secret box are
                // all empty. Typing only a secret still creates an object, with null ids. Zoom
                // below follows the same rule.
                settings.Teams = teamsClient is null && teamsDirectory is null && TeamsSecretBox.Password.Length == 0
                    ? null
                    : new() { DirectoryId = teamsDirectory, ClientId = teamsClient };
                break;

            case SectionKind.Zoom:
                var zoomClient = NullIfBlank(ZoomClientBox.Text);
                var zoomAccount = NullIfBlank(ZoomAccountBox.Text);
                settings.Zoom = zoomClient is null && zoomAccount is null && ZoomSecretBox.Password.Length == 0
                    ? null
                    : new() { AccountId = zoomAccount, ClientId = zoomClient };
                break;

            // With the toggle off and the key box empty, GoogleMeet becomes null. A pasted key
            // creates the object even with the toggle off. ClientId and ServiceAccountEmail are
            // carried over from the previous object, because they are not editable here.
            case SectionKind.GoogleMeet:
                // The toggle carries "Google Meet as a provider is on" for the whole server. A key file
                // already stored on the server is kept whenever the toggle is on but no new file is
                // pasted.
                settings.GoogleMeet = GoogleEnabledToggle.IsOn || GoogleJsonBox.Text.Trim().Length > 0
                    ? new()
                    {
                        ClientId = settings.GoogleMeet?.ClientId,
                        ServiceAccountEmail = settings.GoogleMeet?.ServiceAccountEmail,
                    }
                    : null;
                break;
        }
    }

    // ---- Adding hosts and types -----------------------------------------------------

    private void AddHost_Click(object sender, RoutedEventArgs e)
    {
        // The new host starts active, and no PublicHostId is set here.
        var host = new MeetingHostDto { DisplayName = "New host", IsActive = true };
        _working.Settings.Hosts.Add(host);
        RebuildNodes();
        // The new host is last in Hosts, and RebuildNodes lists host nodes in that order, so Count
        // - 1 is its index among host nodes.
        Select(SectionKind.Host, _working.Settings.Hosts.Count - 1);
        // Select fills the form with _loading set, so nothing is collected. The dirty flag is
        // recomputed here because the added host already changes the Settings JSON.
        ActionBar.IsDirty = Signature() != _baselineSignature;
    }

    private void AddType_Click(object sender, RoutedEventArgs e)
    {
        // The key starts from the next count and steps up while it is taken. With keys "meeting-1"
        // and "meeting-3", the count gives 3, "meeting-3" is taken, so the new key is "meeting-4".
        var number = _working.Settings.MeetingTypes.Count + 1;
        var key = $"meeting-{number}";
        while (_working.Settings.MeetingTypes.Any(t => t.Key == key))
            key = $"meeting-{++number}";
        // The new type starts with a 30-minute duration, no eligible hosts and the default
        // provider.
        _working.Settings.MeetingTypes.Add(new MeetingTypeDto { Name = "New meeting type", Key = key, DurationMinutes = 30 });
        RebuildNodes();
        Select(SectionKind.MeetingType, _working.Settings.MeetingTypes.Count - 1);
        ActionBar.IsDirty = Signature() != _baselineSignature;
    }
}
