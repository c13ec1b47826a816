/*
 * Books a support or training meeting from a content dialog. On first open it fetches the
 * scheduler configuration, the billing companies and the user's time zone. Picking a meeting type
 * fills the host picker and loads a Monday-based week of open slots, skipping ahead to the first
 * week with any. Slots appear as a grid of buttons, one column per shown day and one row per start
 * time, and clicking one selects it. The primary button sends the booking, and a successful
 * booking offers to add the meeting to the user's Galtaro calendar. All times pass through
 * `_zone`, and a shared `_loadVersion` counter lets each load notice that a newer load or the
 * dialog's closing has superseded it, so its stale results are dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Windows.Foundation;
using Galtaro.Api.Client;
using Galtaro.Api.Client.Areas.MeetingScheduler;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>The "Book support or training" chooser. Lets the user pick a meeting
/// type over a week of bookable openings, then books it in the user's time zone.</summary>
public sealed partial class SupportBookingDialog : ContentDialog
{
    /// <summary>The API only generates slots across a 41-day window, so wider ranges fail.</summary>
    private const int MaxRangeDays = 41;

    /// <summary>
    /// Resolved once in the constructor; every scheduler call goes through its
    /// GaltaroTenant.MeetingScheduler area.
    /// </summary>
    private readonly IGaltaroClient _client;
    /// <summary>
    /// Maps each slot button currently on screen to its slot. It is cleared on every render, so
    /// only the latest grid's buttons are keys; OnSlotClicked uses it both to find the clicked slot
    /// and to reset every button's style.
    /// </summary>
    private readonly Dictionary<Button, PublicMeetingSlotDto> _slotButtons = new();

    /// <summary>
    /// Stays null until OnOpened; if it is null or has no meeting types, the form is never shown.
    /// </summary>
    private MeetingSchedulerPublicConfigDto? _config;
    /// <summary>
    /// Starts as system-local time and is replaced in OnOpened; every displayed time and week
    /// boundary is computed in this zone.
    /// </summary>
    private TimeZoneInfo _zone = TimeZoneInfo.Local;
    /// <summary>
    /// Always a Monday, because it is only set through MondayOf or moved by whole weeks.
    /// </summary>
    private DateOnly _weekStart;
    /// <summary>
    /// The displayed week's slots, replaced only by a load that is still current.
    /// </summary>
    private IReadOnlyList<PublicMeetingSlotDto> _slots = new List<PublicMeetingSlotDto>();
    private IReadOnlyList<InAppBillingCompanyDto> _companies = new List<InAppBillingCompanyDto>();
    private PublicMeetingSlotDto? _selected;
    /// <summary>
    /// Raised by each week load, by the forward search and on close. A load keeps its own value and
    /// treats any later mismatch as a sign it was superseded.
    /// </summary>
    private int _loadVersion;
    /// <summary>
    /// True while OnTypeChanged swaps the host list, so the host selection change that swap raises
    /// does not start a second load.
    /// </summary>
    private bool _populating;
    /// <summary>
    /// Once set, the primary button closes the dialog instead of booking.
    /// </summary>
    private bool _booked;

    // What was just booked, so the user can separately add it to their Galtaro calendar.
    private DateTimeOffset? _bookedStart;
    /// <summary>
    /// Set together with _bookedStart after a booking; the calendar handler requires both.
    /// </summary>
    private DateTimeOffset? _bookedEnd;
    /// <summary>
    /// The calendar event name, capped at 100 characters.
    /// </summary>
    private string? _calendarName;

    /// <summary>Whether a booking was confirmed, so the caller knows to refresh "upcoming".</summary>
    public bool IsBooked => _booked;

    public SupportBookingDialog()
    {
        // Must run first, because the following lines use the named elements it creates.
        InitializeComponent();

        // Return accepts a line break (and the notes box caps its height) rather than confirming the
        // booking — see DialogEnterKey.
        DialogEnterKey.KeepInTextBox(DetailsBox);

        _client = ServiceLocator.GetRequiredService<IGaltaroClient>();

        // Until profile.timezone is known, label times in system-local time honestly rather than
        // silently pretending UTC==local. Replaced with the employee's profile zone in OnOpened.
        ZoneText.Text = "Times are shown in your time zone: " + _zone.DisplayName + ".";

        Opened += OnOpened;
        // Bumping the version on close makes any load still in flight see a mismatch and leave the
        // UI alone.
        Closed += (_, _) => _loadVersion++;
    }

    /// <summary>
    /// Loads the booking configuration and companies the first time the dialog opens.
    /// </summary>
    private async void OnOpened(ContentDialog sender, ContentDialogOpenedEventArgs args)
    {
        // Unsubscribing keeps this loading from running again if the dialog is reopened.
        Opened -= OnOpened;
        // Both requests start before the time zone is awaited, so the three run concurrently.
        Task<MeetingSchedulerPublicConfigDto?> configTask = _client.GaltaroTenant.MeetingScheduler.GetSupportBookingConfigAsync();
        Task<List<InAppBillingCompanyDto>?> companiesTask = _client.GaltaroTenant.MeetingScheduler.GetSupportBookingCompaniesAsync();

        // The employee's real time zone (profile.timezone), so the meeting reads correctly
        // whatever rep is booking. Falls back to system-local time if it can't be resolved.
        _zone = await SupportTimeZone.ResolveAsync(_client);
        ZoneText.Text = SupportTimeZone.Caption;

        // A failed config request is treated the same as booking being unavailable.
        try { _config = await configTask; }
        catch (Exception) { _config = null; }

        // A null result and a failure both give an empty list, which hides the company picker.
        try { _companies = await companiesTask ?? []; }
        catch (Exception) { _companies = []; }

        LoadingRing.IsActive = false;
        LoadingRing.Visibility = Visibility.Collapsed;

        if (_config == null || _config.MeetingTypes.Count == 0)
        {
            IntroText.Text = "";
            ShowResult(InfoBarSeverity.Informational,
                "Booking a meeting isn't available right now. Start a chat instead and we'll get back to you.");
            return;
        }

        IntroText.Text = "Pick a time with the " + _config.TenantName + " team. We'll email you a confirmation with the details.";
        AnnouncementBar.Message = _config.Announcement ?? "";
        AnnouncementBar.IsOpen = !string.IsNullOrWhiteSpace(_config.Announcement);
        FormPanel.Visibility = Visibility.Visible;
        // The details box is empty at this point, so the hint shows the bare minimum-length
        // requirement.
        UpdateDetailsHint();

        // The company is only meaningful — and only shown — when there is a real choice.
        if (NeedsCompany)
        {
            CompanyCombo.ItemsSource = _companies;
            // When no company is marked default, nothing is selected and the request carries no
            // company id.
            CompanyCombo.SelectedItem = _companies.FirstOrDefault(c => c.IsDefault);
            CompanyCombo.Visibility = Visibility.Visible;
        }

        TypeCombo.ItemsSource = _config.MeetingTypes;
        // Selecting the first type raises the type selection change, which starts the first week
        // load.
        TypeCombo.SelectedIndex = 0;
    }

    private PublicMeetingTypeDto? SelectedType => TypeCombo.SelectedItem as PublicMeetingTypeDto;
    /// <summary>
    /// A null HostId stands for "Any available" or for no host choice at all.
    /// </summary>
    private string? SelectedHostId => (HostCombo.SelectedItem as HostOption)?.HostId;

    private async void OnTypeChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_config is null || SelectedType is not { } type)
        {
            return;
        }

        // Hosts keep the order of the type's HostIds; an id with no matching host in the config
        // yields null and is dropped by OfType.
        List<HostOption> hosts = type.HostIds
            .Select(id => _config.Hosts.FirstOrDefault(h => h.HostId == id))
            .OfType<PublicMeetingHostDto>()
            .Select(h => new HostOption(h.HostId, h.DisplayName))
            .ToList();

        List<HostOption> options = [];
        // "Any available" is only offered for two or more hosts. With exactly one host, that host
        // is selected and the picker hidden; with none, nothing is selected and SelectedHostId is
        // null.
        if (hosts.Count > 1)
        {
            options.Add(new HostOption(null, "Any available"));
        }

        options.AddRange(hosts);

        _populating = true;
        HostCombo.ItemsSource = options;
        HostCombo.SelectedIndex = options.Count > 0 ? 0 : -1;
        HostCombo.Visibility = options.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        // "(optional)" is stripped because the details are required here, so "Anything else?
        // (optional)" becomes "Anything else?".
        DetailsLabel.Text = string.IsNullOrWhiteSpace(type.FreeTextPrompt)
            ? "What would you like to cover?"
            : type.FreeTextPrompt.Replace("(optional)", "", StringComparison.OrdinalIgnoreCase).Trim();
        _populating = false;

        // Runs after _populating is reset, so this is the single load for the new type and host
        // list.
        await StartAsync();
    }

    private async void OnHostChanged(object sender, SelectionChangedEventArgs e)
    {
        if (!_populating && SelectedType is not null)
        {
            await StartAsync();
        }
    }

    private async void OnPreviousWeek(object sender, RoutedEventArgs e)
    {
        // No range check here; LoadWeekAsync enables the week buttons only for weeks inside the
        // bookable range.
        _weekStart = _weekStart.AddDays(-7);
        await LoadWeekAsync();
    }

    private async void OnNextWeek(object sender, RoutedEventArgs e)
    {
        _weekStart = _weekStart.AddDays(7);
        await LoadWeekAsync();
    }

    /// <summary>
    /// The booking horizon is now plus MaxDaysAhead, or 30 days when the config is missing or the
    /// value is zero or negative.
    /// </summary>
    private DateTimeOffset LatestBookable => DateTimeOffset.UtcNow.AddDays(_config is { MaxDaysAhead: > 0 } cfg ? cfg.MaxDaysAhead : 30);

    /// <summary>Instants bounding the local-calendar week starting at <paramref name="monday"/>.</summary>
    private (DateTimeOffset Start, DateTimeOffset End) WeekRange(DateOnly monday)
        => (FromLocal(monday.ToDateTime(TimeOnly.MinValue)), FromLocal(monday.AddDays(7).ToDateTime(TimeOnly.MinValue)));

    /// <summary>Shows the current week, or jumps to the first week that actually has openings.</summary>
    private async Task StartAsync()
    {
        // The Monday of today's date in _zone, not in UTC.
        _weekStart = MondayOf(DateOnly.FromDateTime(Local(DateTimeOffset.UtcNow)));
        // The search only runs when the current week loaded successfully and is empty; a failed
        // load keeps its error message.
        if (await LoadWeekAsync() && _slots.Count == 0)
        {
            await JumpToNextOpeningAsync();
        }
    }

    /// <summary>Loads and renders the week containing <c>_weekStart</c>. Returns whether it loaded.</summary>
    private async Task<bool> LoadWeekAsync()
    {
        int version = ++_loadVersion;
        // Clearing first keeps a slot from the previous week from being booked while the new one
        // loads.
        ClearSelection();

        (DateTimeOffset start, DateTimeOffset end) = WeekRange(_weekStart);
        DateTimeOffset now = DateTimeOffset.UtcNow;
        DateTimeOffset horizon = LatestBookable;
        // The request is clamped to [now, horizon], so on a Wednesday at noon the current week is
        // fetched from that moment onward.
        if (start < now) start = now;
        if (end > horizon) end = horizon;

        // Going back is allowed only past the current week, which is the earliest that can hold
        // openings.
        PrevWeekButton.IsEnabled = _weekStart > MondayOf(DateOnly.FromDateTime(Local(now)));
        // Going forward is allowed while next week starts before the horizon.
        NextWeekButton.IsEnabled = WeekRange(_weekStart.AddDays(7)).Start < horizon;

        List<PublicMeetingSlotDto> slots = [];
        bool ok = true;
        // If the whole week lies past the horizon or no type is selected, nothing is fetched:
        // slots stay empty, ok stays true, and the empty-week message is shown.
        if (start < end && SelectedType is { } type)
        {
            SlotsRing.IsActive = true;
            try
            {
                slots = await _client.GaltaroTenant.MeetingScheduler.GetSupportBookingSlotsAsync(type.Key, SelectedHostId, start, end) ?? [];
            }
            catch (Exception)
            {
                ok = false;
            }
            finally
            {
                // Only a still-current load stops the ring, since a newer load may have started it
                // again.
                if (version == _loadVersion)
                {
                    SlotsRing.IsActive = false;
                }
            }
        }

        // A superseded load discards its result and reports false, so StartAsync does not start a
        // search over it.
        if (version != _loadVersion)
        {
            return false;
        }

        _slots = slots;
        RenderWeek(ok ? null : "Couldn't load open times. Please try again.");
        return ok;
    }

    /// <summary>
    /// Searches forward from the next week, in ranges the API accepts, for the first opening
    /// and shows the week that holds it.
    /// </summary>
    private async Task JumpToNextOpeningAsync()
    {
        if (SelectedType is not { } type)
        {
            return;
        }

        // Taking a new version lets a later week change or close stop this search; the final
        // LoadWeekAsync takes its own version.
        int version = ++_loadVersion;
        // The search starts at next week's start, or at now if that is already past.
        DateTimeOffset cursor = WeekRange(_weekStart.AddDays(7)).Start;
        if (cursor < DateTimeOffset.UtcNow) cursor = DateTimeOffset.UtcNow;
        DateTimeOffset horizon = LatestBookable;

        while (cursor < horizon)
        {
            // Each request spans at most MaxRangeDays. With a horizon 90 days out and the cursor
            // at now, the chunks are days 0–41, 41–82 and 82–90.
            DateTimeOffset end = cursor.AddDays(MaxRangeDays) < horizon ? cursor.AddDays(MaxRangeDays) : horizon;
            List<PublicMeetingSlotDto>? found;
            try
            {
                found = await _client.GaltaroTenant.MeetingScheduler.GetSupportBookingSlotsAsync(type.Key, SelectedHostId, cursor, end);
            }
            catch (Exception)
            {
                // A failed request ends the search, leaving the empty current week already
                // rendered.
                return;
            }

            if (version != _loadVersion)
            {
                return;
            }

            // The earliest opening in the chunk decides which week to show.
            if (found?.OrderBy(s => s.Start).FirstOrDefault() is { } first)
            {
                _weekStart = MondayOf(DateOnly.FromDateTime(Local(first.Start)));
                // That week is reloaded with a full week's range, because the chunk's slots span
                // more than one week.
                await LoadWeekAsync();
                return;
            }

            cursor = end;
        }

        // Reached once every chunk up to the horizon came back empty, or when next week already
        // starts past the horizon.
        RenderWeek("There are no open times right now. Open a support ticket and we'll find a time with you.");
    }

    /// <summary>The row times of the week grid, from the earliest to the latest slot start.</summary>
    private List<TimeOnly> RowTimes()
    {
        // Distinct start times of the day in _zone, ascending; fewer than two leave no gap to
        // measure.
        List<TimeOnly> times = _slots.Select(s => TimeOnly.FromDateTime(Local(s.Start))).Distinct().OrderBy(t => t).ToList();
        if (times.Count < 2)
        {
            return times;
        }

        // Walk at the shortest observed gap, so 15- and 30-minute slots each make the rows they need.
        TimeSpan interval = Enumerable.Range(1, times.Count - 1).Select(i => times[i] - times[i - 1]).Min();
        // Times are distinct, so the gap is positive; a non-positive one could never advance the
        // walk, so the observed times are returned as they are.
        if (interval <= TimeSpan.Zero)
        {
            return times;
        }

        // Example: slots at 9:00, 9:30 and 10:15 give a 30-minute gap, so the walk yields 9:00,
        // 9:30 and 10:00, and the union below adds 10:15.
        List<TimeOnly> ordered = [];
        // At most 48 rows are walked, however small the interval; every slot time still gets its row.
        for (TimeSpan t = times[0].ToTimeSpan(); t <= times[^1].ToTimeSpan() && ordered.Count < 48; t += interval)
        {
            ordered.Add(TimeOnly.FromTimeSpan(t));
        }

        // The union adds back any slot time the walk stepped over or the 48-row cap cut off.
        return ordered.Union(times).OrderBy(t => t).ToList();
    }

    private void RenderWeek(string? message)
    {
        // The grid is rebuilt from scratch each time; clearing _slotButtons drops the previous
        // buttons.
        WeekGrid.Children.Clear();
        WeekGrid.ColumnDefinitions.Clear();
        _slotButtons.Clear();

        // Slots are grouped by their local date in _zone, each day sorted by start.
        Dictionary<DateOnly, List<PublicMeetingSlotDto>> byDay = _slots
            .GroupBy(s => DateOnly.FromDateTime(Local(s.Start)))
            .ToDictionary(g => g.Key, g => g.OrderBy(s => s.Start).ToList());

        bool showWeekends = _config?.ShowWeekends ?? false;
        // Weekdays are always shown; Saturday and Sunday only when the config asks for weekends or
        // the day has a slot. Monday to Friday are always included, so the list is never empty.
        List<DateOnly> habitualDays = Enumerable.Range(0, 7)
            .Select(i => _weekStart.AddDays(i))
            .Where(d => d.DayOfWeek is not (DayOfWeek.Saturday or DayOfWeek.Sunday) || showWeekends || byDay.ContainsKey(d))
            .ToList();

        // The label spans the first to the last shown day, such as Monday to Friday on a five-day
        // week.
        WeekLabel.Text = $"{habitualDays[0]:MMM d} – {habitualDays[^1]:MMM d, yyyy}";

        List<TimeOnly> rows = RowTimes();
        for (int col = 0; col < habitualDays.Count; col++)
        {
            DateOnly day = habitualDays[col];
            WeekGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            var column = new StackPanel { Spacing = 4 };
            column.Children.Add(new TextBlock
            {
                Text = day.ToString("ddd"),
                FontWeight = FontWeights.SemiBold,
                HorizontalAlignment = HorizontalAlignment.Center
            });
            column.Children.Add(new TextBlock
            {
                Text = day.ToString("MMM d"),
                Opacity = 0.7,
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0, 0, 0, 4)
            });

            // A day without slots gets a dash and no rows.
            if (byDay.TryGetValue(day, out List<PublicMeetingSlotDto>? daySlots))
            {
                foreach (TimeOnly time in rows)
                {
                    // A slot is matched to a row by its local time of day; since every slot time
                    // is a row, every slot gets a button.
                    PublicMeetingSlotDto? slot = daySlots.FirstOrDefault(s => TimeOnly.FromDateTime(Local(s.Start)) == time);
                    if (slot is null)
                    {
                        // An invisible placeholder keeps this day's rows aligned with the other days.
                        column.Children.Add(new Button { Content = time.ToString("h:mm tt"), HorizontalAlignment = HorizontalAlignment.Stretch, IsHitTestVisible = false, Opacity = 0 });
                        continue;
                    }

                    var button = new Button { Content = Local(slot.Start).ToString("h:mm tt"), HorizontalAlignment = HorizontalAlignment.Stretch };
                    button.Click += OnSlotClicked;
                    // Registering the button here is what lets OnSlotClicked find the slot it
                    // stands for.
                    _slotButtons[button] = slot;
                    column.Children.Add(button);
                }
            }
            else
            {
                column.Children.Add(new TextBlock { Text = "—", Opacity = 0.5, HorizontalAlignment = HorizontalAlignment.Center });
            }

            Grid.SetColumn(column, col);
            WeekGrid.Children.Add(column);
        }

        // An explicit message wins; otherwise an empty week gets its own notice and a non-empty
        // week hides the text.
        string? emptyMessage = message ?? (_slots.Count == 0 ? "No open times this week." : null);
        SlotsMessage.Text = emptyMessage ?? "";
        SlotsMessage.Visibility = emptyMessage == null ? Visibility.Collapsed : Visibility.Visible;
    }

    private void OnSlotClicked(object sender, RoutedEventArgs e)
    {
        // Ignores clicks from buttons that are not part of the current grid.
        if (sender is not Button button || !_slotButtons.TryGetValue(button, out PublicMeetingSlotDto? slot))
        {
            return;
        }

        // WinUI 3 buttons don't change appearance when checked, so the selected slot gets the
        // accent style and every other slot goes back to the default style.
        foreach (Button other in _slotButtons.Keys)
        {
            // A null Style returns the button to the default button style.
            other.Style = null;
        }

        // The accent style is applied only if the app resources define it.
        if (Application.Current.Resources.TryGetValue("AccentButtonStyle", out object? accent) && accent is Style accentStyle)
        {
            button.Style = accentStyle;
        }

        _selected = slot;
        // The host name comes from the config; a slot with no host, or an unknown host id, adds no
        // " with" suffix.
        string? host = slot.HostId is { } id
            ? _config?.Hosts.FirstOrDefault(h => h.HostId == id)?.DisplayName
            : null;
        SelectedText.Text = Describe(slot.Start, slot.End) + (host == null ? "" : " with " + host);
        SelectedText.Visibility = Visibility.Visible;
        // Hides any earlier result, such as a "slot taken" warning.
        ResultBar.IsOpen = false;
        UpdateBookEnabled();
    }

    /// <summary>Whether the picker should ask for a company at all.</summary>
    private bool NeedsCompany => _companies.Count > 1;

    private int? SelectedCompanyId => (CompanyCombo.SelectedItem as InAppBillingCompanyDto)?.CompanyId;

    /// <summary>
    /// The shortest write-up accepted — below this the Book button stays disabled.
    /// </summary>
    private const int MinDetailsLength = 10;

    /// <summary>
    /// Measured after trimming, so whitespace does not count: "  hi  " counts as 2.
    /// </summary>
    private int DetailsLength => DetailsBox.Text?.Trim().Length ?? 0;

    private bool DetailsOk => DetailsLength >= MinDetailsLength;

    /// <summary>Book needs a confirmed slot and a long-enough write-up of what the rep wants to cover.</summary>
    private void UpdateBookEnabled() => IsPrimaryButtonEnabled = _booked || (_selected != null && DetailsOk);

    private void OnDetailsChanged(object sender, Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) => UpdateDetailsHint();

    private void UpdateDetailsHint()
    {
        DetailsHint.Text = DetailsLength == 0
            ? $"Required: at least {MinDetailsLength} characters."
            : $"Required: at least {MinDetailsLength} characters ({DetailsLength} so far).";
        DetailsHint.Visibility = DetailsOk ? Visibility.Collapsed : Visibility.Visible;
        // Every text change also re-evaluates whether Book can be pressed.
        UpdateBookEnabled();
    }

    private void ClearSelection()
    {
        _selected = null;
        SelectedText.Visibility = Visibility.Collapsed;
        // Set directly rather than through UpdateBookEnabled, so Book stays off until a new slot
        // is picked.
        IsPrimaryButtonEnabled = false;
    }

    private async void OnPrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
    {
        // After a booking the button reads "Done"; returning without cancelling lets the dialog
        // close.
        if (_booked)
        {
            return;
        }

        // Cancelling by default keeps the dialog open to show the outcome or an error.
        args.Cancel = true;

        if (_selected is not { } slot || SelectedType is not { } type)
        {
            return;
        }

        // The deferral makes the dialog wait for the booking to finish; it is completed in the
        // finally block.
        ContentDialogButtonClickDeferral deferral = args.GetDeferral();
        // Disabled during the request so the booking cannot be sent twice.
        IsPrimaryButtonEnabled = false;
        try
        {
            MeetingSchedulerArea area = _client.GaltaroTenant.MeetingScheduler;
            InAppBookingRequestDto request = new()
            {
                MeetingType = type.Key,
                HostId = SelectedHostId,
                BillingCompanyId = NeedsCompany ? SelectedCompanyId : null,
                Start = slot.Start,
                End = slot.End,
                Details = DetailsBox.Text.Trim(),

                // The booker's own time zone, as an IANA id where it converts.
                TimeZone = TimeZoneInfo.TryConvertWindowsIdToIanaId(_zone.Id, out string iana) ? iana : _zone.Id
            };
            PublicBookingResultDto? result = await area.BookSupportAsync(request);

            // A null result falls through to the default error case.
            switch (result?.Outcome)
            {
                case MeetingBookingOutcome.Booked:
                    _booked = true;
                    FormPanel.Visibility = Visibility.Collapsed;
                    IntroText.Text = "";
                    // Times from the server are preferred, falling back to the chosen slot.
                    DateTimeOffset bookedStart = result.Start ?? slot.Start;
                    DateTimeOffset bookedEnd = result.End ?? slot.End;
                    string when = Describe(bookedStart, bookedEnd);
                    string host = result.HostName is { Length: > 0 } booked ? " with " + booked : "";
                    ShowResult(InfoBarSeverity.Success, result.PendingApproval
                        ? "Request sent for " + when + host + ". We'll confirm the time by email."
                        : "You're booked for " + when + host + ". A confirmation email is on its way.");
                    // Switches to a finished state: only a "Done" button remains, since empty
                    // close text hides the close button.
                    PrimaryButtonText = "Done";
                    CloseButtonText = "";
                    IsPrimaryButtonEnabled = true;

                    // Offer the calendar options now that there's something to add.
                    _bookedStart = result.Start ?? slot.Start;
                    _bookedEnd = result.End ?? slot.End;
                    // The name is built from the tenant name, the type name and the host suffix,
                    // such as "Team: Training with Host", cut to 100 characters.
                    _calendarName = Truncate((_config?.TenantName + ": " + type.Name + host), 100);
                    await ShowCalendarOfferAsync();
                    break;

                case MeetingBookingOutcome.SlotUnavailable:
                    // Reloading drops the taken slot and clears the selection, so Book stays
                    // disabled until another slot is chosen.
                    await LoadWeekAsync();
                    ShowResult(InfoBarSeverity.Warning, result.Message ?? "That time was just taken. Please choose another.");
                    break;

                default:
                    ShowResult(InfoBarSeverity.Error, result?.Message ?? "The booking couldn't be completed.");
                    // Re-enables Book according to the current slot and details, so the user can
                    // retry.
                    UpdateBookEnabled();
                    break;
            }
        }
        catch (Exception ex)
        {
            ShowResult(InfoBarSeverity.Error, "The booking couldn't be completed: " + ex.Message);
            UpdateBookEnabled();
        }
        finally
        {
            // Completed on every path, so the dialog always finishes handling the click.
            deferral.Complete();
        }
    }

    // Offers the active Galtaro calendar event types, so the booking can also be added to the
    // user's calendar.
    private async Task ShowCalendarOfferAsync()
    {
        IReadOnlyList<EventTypeDto>? types = null;
        try
        {
            // If no cache service is registered, no event types are loaded and no offer is shown.
            if (ServiceLocator.GetService<ICacheService>() is { } cache)
            {
                types = await cache.EventTypes;
            }
        }
        catch (Exception)
        {
            // Optional offer; the booking is already confirmed.
        }

        // Without any event types, the calendar panel stays hidden.
        if (types is { Count: > 0 })
        {
            // Types with IsActive unset are kept. Sorting is by category and then by name;
            // uncategorised types sort as an empty category name.
            EventTypeCombo.ItemsSource = types
                .Where(t => t.IsActive != false)
                .OrderBy(t => t.Category?.Name ?? "", StringComparer.CurrentCultureIgnoreCase)
                .ThenBy(t => t.Name, StringComparer.CurrentCultureIgnoreCase)
                .Select(t => new EventTypeOption(t, t.Category == null ? t.Name : t.Name + " (" + t.Category.Name + ")"))
                .ToList();

            CalendarPanel.Visibility = Visibility.Visible;
        }
    }

    /// <summary>
    /// Adding is possible only once an event type is chosen.
    /// </summary>
    private void OnEventTypeChanged(object sender, SelectionChangedEventArgs e) =>
        AddToCalendarButton.IsEnabled = EventTypeCombo.SelectedItem is EventTypeOption;

    private async void OnAddToCalendarClicked(object sender, RoutedEventArgs e)
    {
        if (EventTypeCombo.SelectedItem is not EventTypeOption option || _bookedStart is not { } start || _bookedEnd is not { } end)
        {
            return;
        }

        // Both controls stay disabled while the request runs.
        AddToCalendarButton.IsEnabled = false;
        EventTypeCombo.IsEnabled = false;

        bool added = false;
        try
        {
            EventInformationDto? created = await _client.GaltaroTenant.MeetingScheduler.AddSupportBookingToCalendarAsync(new InAppCalendarEventRequestDto
            {
                EventTypeId = option.Type.Id,
                Start = start,
                End = end,
                Name = _calendarName
            });

            // A null response counts as a failure, just like an exception.
            added = created != null;
            CalendarStatus.Text = added ? "Added to your Galtaro calendar." : "It couldn't be added to your calendar.";
        }
        catch (Exception ex)
        {
            CalendarStatus.Text = "It couldn't be added to your calendar: " + ex.Message;
        }

        CalendarStatus.Visibility = Visibility.Visible;

        // Keep it disabled once added, so it can't be created twice.
        if (!added)
        {
            EventTypeCombo.IsEnabled = true;
            AddToCalendarButton.IsEnabled = true;
        }
    }

    private static string Truncate(string value, int max) => value.Length <= max ? value : value[..max];

    private void ShowResult(InfoBarSeverity severity, string message)
    {
        ResultBar.Severity = severity;
        ResultBar.Message = message;
        ResultBar.IsOpen = true;
    }

    private string Describe(DateTimeOffset start, DateTimeOffset end)
    {
        DateTime s = Local(start), e = Local(end);
        return $"{s:dddd, MMMM d} · {s:h:mm tt} – {e:h:mm tt}";
    }

    /// <summary>
    /// Converts an instant to its wall-clock time in _zone and drops the offset.
    /// </summary>
    private DateTime Local(DateTimeOffset value) => TimeZoneInfo.ConvertTime(value, _zone).DateTime;

    /// <summary>
    /// The inverse of Local: the wall time gets _zone's UTC offset for that moment. Around a
    /// daylight-saving change, that is whatever offset GetUtcOffset reports.
    /// </summary>
    private DateTimeOffset FromLocal(DateTime local) => new(DateTime.SpecifyKind(local, DateTimeKind.Unspecified), _zone.GetUtcOffset(local));

    /// <summary>
    /// Steps back to the Monday on or before the date: for a Sunday, (0 + 6) % 7 = 6 days back; for
    /// a Wednesday, (3 + 6) % 7 = 2.
    /// </summary>
    private static DateOnly MondayOf(DateOnly date) => date.AddDays(-(((int)date.DayOfWeek + 6) % 7));

    private sealed record HostOption(string? HostId, string DisplayName)
    {
        /// <summary>
        /// The host picker shows items through ToString, so this supplies the visible label.
        /// </summary>
        public override string ToString() => DisplayName;
    }

    // EventTypeDto is a DTO record without a natural ToString, so pair it with its label for display.
    private sealed record EventTypeOption(EventTypeDto Type, string DisplayName)
    {
        /// <summary>
        /// Gives the event type picker its visible label.
        /// </summary>
        public override string ToString() => DisplayName;
    }
}
