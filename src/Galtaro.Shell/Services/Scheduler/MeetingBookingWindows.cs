/*
 * Keeps one floating desktop window per booking event id. Opening a window fetches the booking,
 * wires the view's confirm, link-contact and open-in-calendar requests, and registers the window.
 * After that, hub change events refresh the window. _windows maps each event id to its live entry
 * and loses the entry when the window closes, while _opening stops a second fetch for the same id.
 * HandleBookedAsync opens new bookings without focus, flagged for attention, and only when the
 * open-in-window setting is on. A session reset queues a close on every window's own dispatcher.
 */
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Uno.Extensions.Reactive;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Docking;
using Galtaro.Data.Dto.MeetingScheduler;
using Galtaro.Data.Dto.Settings;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Presentation.Scheduler;
using Galtaro.Shell.Services.Caching;
using Galtaro.Shell.Services.Hub;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Scheduler;

/// <summary>
/// Opens a scheduled booking's detail as its own floating window, where the
/// booking can be confirmed, linked to a contact and opened in the calendar.
/// </summary>
public sealed class MeetingBookingWindows : IMeetingBookingWindows, ISessionScoped
{
    /// <summary>
    /// Sizes are in device-independent units and are scaled by the landing monitor's rasterization
    /// scale before resizing; for example, 620 at scale 1.5 becomes 930 pixels wide.
    /// </summary>
    private const int DefaultWidth = 620;
    private const int DefaultHeight = 640;

    private readonly IGaltaroClient _client;
    private readonly ICacheService _cache;
    private readonly ILogger<MeetingBookingWindows> _logger;
    /// <summary>
    /// Holds open windows keyed by event id. An entry is added only after its window is built and
    /// wired, and the window's Closed handler removes it, so finding an id here means its window is
    /// still open.
    /// </summary>
    private readonly Dictionary<int, BookingWindow> _windows = new();
    /// <summary>
    /// Holds event ids whose booking fetch is in flight, so a repeat OpenAsync for the same id
    /// during the await doesn't build a second window.
    /// </summary>
    private readonly HashSet<int> _opening = new();

    public MeetingBookingWindows(IGaltaroClient client, IHubService hub, ICacheService cache, ILogger<MeetingBookingWindows> logger)
    {
        _client = client;
        _cache = cache;
        _logger = logger;
        // A confirm/reschedule from anywhere keeps the booking's own window
        // current - it's a standing view, not a one-off dialog.
        hub.EventChanged += OnEventChanged;
    }

    /// <summary>
    /// The window asks the shell to switch its calendar to this booking's
    /// date (the user clicked "Open in calendar").
    /// </summary>
    public event EventHandler<MeetingBookingDto>? OpenInCalendarRequested;

    /// <summary>
    /// Resolved on every access rather than injected; it is null when no docking platform is
    /// registered, which makes IsSupported false.
    /// </summary>
    private static IDockPlatformServices? Platform => ServiceLocator.GetService<IDockPlatformServices>();

    /// <summary>Floating tool windows exist only on the desktop.</summary>
    public bool IsSupported => Platform?.SupportsFloatingWindows ?? false;

    /// <summary>
    /// An existing window for the id is reused: it is activated, or flagged when activate is false.
    /// Otherwise the booking is fetched and a new window is built, wired, registered, shown and
    /// sized. Ids of zero or less and a null booking open nothing, and failures are logged rather
    /// than thrown.
    /// </summary>
    public async Task OpenAsync(int eventId, bool activate = true)
    {
        if (!IsSupported || eventId <= 0) return;

        if (_windows.TryGetValue(eventId, out var existing))
        {
            if (activate) existing.Window.Activate(); else Flag(existing);
            return;
        }

        if (!_opening.Add(eventId)) return; // a second request while one is fetching
        try
        {
            var booking = await _client.GaltaroTenant.MeetingScheduler.GetBookingAsync(eventId);
            if (booking is null) return;

            var platform = Platform;
            // Prefers a float window handed out by the platform and falls back to a newly created
            // secondary window when there is none.
            var window = platform?.TryAcquireFloatWindow() ?? SecondaryWindow.Create();
            var dispatcher = window.DispatcherQueue ?? DispatcherQueue.GetForCurrentThread();

            var view = new MeetingBookingWindowView();
            var entry = new BookingWindow(eventId, window, view);

            window.Title = TitleFor(booking);
            window.Content = view;
            view.Show(booking);
            view.OpenInCalendarRequested += (_, _) =>
            {
                // Reads the view's current booking rather than the one captured at opening, so any
                // refresh or confirm since then decides the date the calendar jumps to.
                var b = view.Booking;
                if (b is not null) OpenInCalendarRequested?.Invoke(this, b);
            };
            // Confirm and link run detached; each reports its own failures into the view, so
            // nothing propagates back to the click handler.
            view.ConfirmRequested += (_, _) => SafeUi.FireAndForget(async () => await ConfirmAsync(entry));
            view.LinkContactRequested += (_, _) => SafeUi.FireAndForget(async () => await LinkAsync(entry));

            // Any activation state other than Deactivated counts as active, which clears the
            // attention flag.
            window.Activated += (_, e) => OnActivated(entry, e.WindowActivationState != WindowActivationState.Deactivated);
            window.Closed += (_, _) => _windows.Remove(eventId);

            _windows[eventId] = entry;
            window.Activate();

            if (platform is not null) platform.OnWindowSpawned(window);

            // Size it at the monitor scale it actually lands on.
            try
            {
                // Falls back to a scale of 1.0 when the view has no XamlRoot yet or reports a
                // scale of zero or less.
                var dpi = view.XamlRoot?.RasterizationScale is { } d && d > 0 ? d : 1.0;
                window.AppWindow.Resize(new Windows.Graphics.SizeInt32
                {
                    Width = (int)Math.Round(DefaultWidth * dpi),
                    Height = (int)Math.Round(DefaultHeight * dpi),
                });
            }
            catch { /* best effort - the window still opens at its default size */ }

            // Opened without focus: hand the foreground back to the host
            // window the user is working in.
            if (!activate && platform?.HostWindow is { } host)
            {
                try { host.Activate(); }
                catch { /* best effort */ }
            }

            platform?.WarmFloatSupport(dispatcher);

            // Opened without focus: mark the booking window for attention.
            if (!activate) Flag(entry);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Opening the booking window for event {Id} failed.", eventId);
        }
        finally
        {
            // Always cleared, including after a null booking or a failure, so a later OpenAsync
            // for the same id can try again.
            _opening.Remove(eventId);
        }
    }

    /// <summary>
    /// Called for a newly made booking. Nothing opens unless floating windows are supported and the
    /// open-in-window setting resolves to on.
    /// </summary>
    public async Task HandleBookedAsync(MeetingBookingDto booking)
    {
        if (!IsSupported || !await IsOpenInWindowOnAsync()) return;
        // Open the new booking's window without stealing focus; it is
        // flagged for attention instead.
        await OpenAsync(booking.EventId, activate: false);
    }

    /// <summary>
    /// Sign-out: every booking window closes.
    /// </summary>
    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // ToList snapshots the entries so that Closed handlers removing ids from _windows can't
        // disturb the enumeration.
        foreach (var entry in _windows.Values.ToList())
            entry.Window.DispatcherQueue?.TryEnqueue(() =>
            {
                try { entry.Window.Close(); }
                catch { /* already closed */ }
            });

        // The closes are only enqueued, so this completes before the windows have actually closed.
        return ValueTask.CompletedTask;
    }

    /// <summary>
    /// Clears any earlier error and holds the view busy just for the server call. A null result
    /// means the booking can no longer be confirmed and is shown to the user rather than logged.
    /// </summary>
    private async Task ConfirmAsync(BookingWindow entry)
    {
        entry.View.ShowError(null);
        entry.View.IsBusy = true;
        try
        {
            var updated = await _client.GaltaroTenant.MeetingScheduler.ConfirmBookingAsync(entry.EventId);
            if (updated is not null) Show(entry, updated);
            else entry.View.ShowError("This booking was cancelled or changed, so it can't be confirmed.");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Confirming booking {Id} failed.", entry.EventId);
            entry.View.ShowError($"Couldn't confirm the booking: {ex.Message}");
        }
        finally
        {
            entry.View.IsBusy = false;
        }
    }

    /// <summary>
    /// If the picker is dismissed, nothing changes. The busy state covers only the server call, not
    /// the time spent in the picker.
    /// </summary>
    private async Task LinkAsync(BookingWindow entry)
    {
        entry.View.ShowError(null);
        // Seed the search with the booker so the likely contact is one
        // keystroke away.
        var seed = entry.View.Booking?.BookerName ?? entry.View.Booking?.BookerEmail;
        var picked = await EntityPickerDialog.PickAsync(entry.View.XamlRoot, _client, initialQuery: seed);
        if (picked is null) return;

        entry.View.IsBusy = true;
        try
        {
            var updated = await _client.GaltaroTenant.MeetingScheduler.LinkBookingContactAsync(entry.EventId, picked.Id);
            if (updated is not null) Show(entry, updated);
            else entry.View.ShowError("This booking was cancelled or changed, so it can't be linked.");
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Linking booking {Id} to entity {EntityId} failed.", entry.EventId, picked.Id);
            entry.View.ShowError($"Couldn't link the contact: {ex.Message}");
        }
        finally
        {
            entry.View.IsBusy = false;
        }
    }

    /// <summary>
    /// Ignores ids with no open window. The refresh runs on that window's own dispatcher queue,
    /// where the view is updated.
    /// </summary>
    private void OnEventChanged(object? sender, EventChangedPayload payload)
    {
        if (!_windows.TryGetValue(payload.EventId, out var entry)) return;

        entry.Window.DispatcherQueue?.TryEnqueue(async () =>
        {
            try
            {
                // A deletion skips the fetch and goes straight to the cancelled message.
                var booking = payload.IsDeleted
                    ? null
                    : await _client.GaltaroTenant.MeetingScheduler.GetBookingAsync(payload.EventId);

                // The window may have closed during the fetch, so the id is checked again before
                // the view is touched.
                if (!_windows.ContainsKey(payload.EventId)) return;
                if (booking is null)
                {
                    entry.View.ShowError("This booking was cancelled or is no longer a booking.");
                    return;
                }
                Show(entry, booking);
            }
            catch (Exception ex)
            {
                _logger.LogDebug(ex, "Refreshing booking window {Id} failed.", payload.EventId);
            }
        });
    }

    /// <summary>
    /// Updates the title together with the view, because the start time and the booker shown in the
    /// title can both change.
    /// </summary>
    private static void Show(BookingWindow entry, MeetingBookingDto booking)
    {
        entry.View.Show(booking);
        entry.Window.Title = TitleFor(booking);
    }

    /// <summary>
    /// The open-in-window toggle, read live off the cached settings feed; a
    /// user value wins over a company value.
    /// </summary>
    private async Task<bool> IsOpenInWindowOnAsync()
    {
        try
        {
            var settings = await _cache.Settings;
            var setting = settings?
                .Where(s => s.SettingEnum == SettingEnum.OpenBookingsInWindow)
                .ToList();
            // No matching setting row means the toggle is off.
            if (setting is not { Count: > 0 }) return false;

            // Picks a user-scoped row first, then a company-scoped row, then any row. For example,
            // rows {UserId 5, "false"} and {CompanyId 2, "true"} resolve to the user row, so the
            // toggle is off.
            var effective = setting.FirstOrDefault(s => s.UserId != 0)
                ?? setting.FirstOrDefault(s => s.CompanyId != 0)
                ?? setting.FirstOrDefault();
            // "true" and "false" parse in any letter case; any other value counts as on only when
            // it is exactly "1", so null, empty or "0" are off.
            return bool.TryParse(effective?.Value, out var on) ? on : effective?.Value == "1";
        }
        catch (Exception ex)
        {
            _logger.LogDebug(ex, "Reading Support.OpenChatsInWindow failed; treating it as off.");
            return false;
        }
    }

    /// <summary>
    /// Records focus so that Flag skips the window the user is already in.
    /// </summary>
    private static void OnActivated(BookingWindow entry, bool active)
    {
        entry.IsActive = active;
        if (!active) return;
        entry.View.NeedsAttention = false;
        WindowAttention.Clear(entry.Window);
    }

    /// <summary>
    /// Sets both the view's indicator and window-level attention; OnActivated clears both once the
    /// window becomes active.
    /// </summary>
    private static void Flag(BookingWindow entry)
    {
        if (entry.IsActive) return;
        entry.View.NeedsAttention = true;
        WindowAttention.Raise(entry.Window);
    }

    private static string TitleFor(MeetingBookingDto b)
    {
        // The name wins, then the e-mail, then "someone" when both are null; the start is shown as
        // weekday, month, day and 12-hour time.
        var who = b.BookerName ?? b.BookerEmail ?? "someone";
        return $"{b.MeetingTypeName} with {who}, {b.Start:ddd MMM d, h:mm tt}";
    }

    /// <summary>
    /// Per-window state shared by the dictionary, the view's event handlers and the Activated
    /// handler. IsActive starts false, so a window opened without focus can be flagged before its
    /// first activation.
    /// </summary>
    private sealed class BookingWindow(int eventId, Window window, MeetingBookingWindowView view)
    {
        public int EventId { get; } = eventId;
        public Window Window { get; } = window;
        public MeetingBookingWindowView View { get; } = view;
        public bool IsActive { get; set; }
    }
}
