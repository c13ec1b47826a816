using Microsoft.UI.Xaml;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>
/// The Corkboard's "pin this to my board" action — files a reminder card linked back to a record, with its title, note,
/// due date and folder. It also carries the session's open and schedule hooks for cards.
/// </summary>
public sealed class CorkboardPinService
{
    private readonly IPermissionService _permissions;
    private readonly IGaltaroClient _client;

    public const int MaxTitleLength = 64;

    public CorkboardPinService(IPermissionService permissions, IGaltaroClient client)
    {
        _permissions = permissions;
        _client = client;
    }

    /// <summary>
    /// Demo mode allows pinning without the CorkboardAdd permission.
    /// </summary>
    public bool CanUse => CorkboardDemo.IsActive || _permissions.HasPermission(PermissionEnum.CorkboardAdd);

    /// <summary>Something was pinned or changed, so a board open elsewhere can refresh.</summary>
    public event EventHandler<string>? RecordPinned;

    /// <summary>The session's open route for a card — the navigation scope arms it; null disarms the click.</summary>
    public Func<int, Task<bool>>? OpenCardHandler { get; set; }

    /// <summary>Probed each time the open verb is shown, never cached.</summary>
    public Func<bool>? CanOpenCardProbe { get; set; }

    /// <summary>
    /// A missing probe counts as allowed; a missing handler never does.
    /// </summary>
    public bool CanOpenCard => OpenCardHandler is not null && (CanOpenCardProbe?.Invoke() ?? true);

    /// <summary>The card the in-flight open is opening.</summary>
    public int? PendingOpenCardId { get; set; }

    public event EventHandler? OpenCardRequested;

    /// <summary>Locates the Corkboard menu item within a window.</summary>
    public Func<XamlRoot?, FrameworkElement?>? MenuItemLocator { get; set; }

    private ICorkboardApi Api => CorkboardApiSource.Get(_client);

    public Task<CorkboardPinnedDto> GetPinnedAsync(string irl) => Api.GetPinnedAsync(irl);

    /// <summary>The board's folders by name, with "My board" first.</summary>
    public async Task<List<CorkboardFolderDto>> GetFoldersAsync()
    {
        // Any folder with id 0 from the server is dropped so the synthetic "My board" entry is the
        // only one with that id.
        var folders = ((await Api.GetBoardAsync())?.Folders ?? new List<CorkboardFolderDto>())
            .Where(f => f.Id != 0)
            .OrderBy(f => f.Name)
            .ToList();
        folders.Insert(0, new CorkboardFolderDto { Id = 0, Name = "My board" });
        return folders;
    }

    public async Task<CorkboardCardDto> PinAsync(CorkboardPinTarget target, string title, string? note, DateTime? dueDate, int folderId)
    {
        var card = await Api.CreateCardAsync(new CorkboardCardSaveDto
        {
            Title = title.Trim(),
            Text = string.IsNullOrWhiteSpace(note) ? null : note.Trim(),
            Irl = target.Irl,
            FolderId = folderId,
            DueDate = dueDate
        });
        // Raised only after the create succeeds; a failed create throws before listeners hear of
        // it.
        RecordPinned?.Invoke(this, target.Irl);
        return card;
    }

    /// <summary>
    /// Null becomes an empty string because listeners receive a non-null string.
    /// </summary>
    public void NotifyChangedElsewhere(string? irl) => RecordPinned?.Invoke(this, irl ?? string.Empty);

    public async Task<bool> OpenCardAsync(int cardId)
    {
        if (OpenCardHandler is not { } handler) return false;
        // Set before awaiting the handler so the opened view can read which card is meant; cleared
        // again if the open is refused.
        PendingOpenCardId = cardId;
        if (await handler(cardId))
        {
            OpenCardRequested?.Invoke(this, EventArgs.Empty);
            return true;
        }

        PendingOpenCardId = null;
        return false;
    }

    /// <summary>Schedules a card's record — the hosting page supplies the presenter. Null = no scheduler in this host.</summary>
    public Func<CorkboardScheduleRequest, Task>? ScheduleCardHandler { get; set; }

    /// <summary>Point an existing card at an event, keeping its other fields.</summary>
    public async Task<CorkboardCardDto> RelinkToEventAsync(CorkboardCardDto card, int eventId)
    {
        // Every other field is copied from the card as given, so stale fields in it overwrite
        // newer values on the server.
        var irl = CorkboardPinTarget.EventIrlFrom(card.Irl, eventId);
        var saved = await Api.UpdateCardAsync(card.Id, new CorkboardCardSaveDto
        {
            Title = card.Title,
            Text = card.Text,
            Irl = irl,
            FolderId = card.FolderId,
            DueDate = card.DueDate,
            Color = card.Color
        });
        RecordPinned?.Invoke(this, irl);
        return saved;
    }

    /// <summary>The customer a card belongs to, or 0 when it has none.</summary>
    public static int CustomerOf(CorkboardCardDto card)
    {
        var entity = card.EntityId ?? 0;
        // Negative or missing entity ids both map to 0.
        return entity > 0 ? entity : 0;
    }

    /// <summary>The staffer's next free half-hour starting now, on weekdays between 08:00 and 18:00 within a week. An
    /// unreadable schedule returns now rounded up rather than blocking.</summary>
    public async Task<DateTime> NextFreeHalfHourAsync(int staffEntityId, TimeSpan duration, DateTime? now = null)
    {
        var start = now ?? DateTime.Now;
        var first = RoundUpToHalfHour(start);
        var busy = new List<(DateTime Start, DateTime End)>();
        try
        {
            // Eight days of appointments covers the seven-day search window plus the day the last
            // candidate ends in.
            var appointments = await _client.GaltaroTenant.Scheduler.GetAppointmentsAsync(first.Date, first.Date.AddDays(8))
                ?? new List<Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>();
            busy = appointments
                .Where(a => !a.IsAllDay && staffEntityId > 0 && a.ResourceIds.Contains(staffEntityId))
                .Select(a => (a.StartTime, a.EndTime))
                .ToList();
        }
        catch { return first; }

        // Half-hour steps from the rounded start, e.g. 09:10 gives 09:30, then 10:00.
        for (var candidate = first; candidate < first.AddDays(7); candidate = candidate.AddMinutes(30))
        {
            if (candidate.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday) continue;
            // The slot must start at 08:00 or later and end by 18:00; e.g. a 60-minute duration's
            // last start is 17:00.
            if (candidate.TimeOfDay < TimeSpan.FromHours(8) || candidate.TimeOfDay + duration > TimeSpan.FromHours(18)) continue;
            var end = candidate + duration;
            // Overlap test with open ends: a meeting ending exactly at the candidate does not
            // block it.
            if (!busy.Any(b => b.Start < end && candidate < b.End)) return candidate;
        }

        // With no free slot in the week, the rounded start is returned instead of failing.
        return first;
    }

    public static DateTime RoundUpToHalfHour(DateTime value)
    {
        // Keeps Kind but drops seconds; an exact :00 or :30 is returned as is, e.g. 10:30:00 stays
        // and 10:30:05 becomes 11:00.
        var rounded = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute >= 30 ? 30 : 0, 0, value.Kind);
        return rounded < value ? rounded.AddMinutes(30) : rounded;
    }
}
