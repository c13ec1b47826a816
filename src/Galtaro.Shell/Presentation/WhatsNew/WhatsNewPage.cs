using System.ComponentModel;
using System.Runtime.CompilerServices;
using Uno.Extensions.Reactive;
using Uno.Toolkit.UI;
using Windows.System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.WhatsNew;

namespace Galtaro.Shell.Presentation.WhatsNew;

/// <summary>
/// One contiguous day. <see cref="Date"/> is the calendar day when the work shipped, or null for the
/// build that is still waiting on the user, which has not shipped yet and so is a version rather than a
/// date.
/// </summary>
public sealed class WhatsNewDay
{
    private WhatsNewDay(DateTime? date, WhatsNewReleaseDto? release, List<WhatsNewItemRow> items)
    {
        Date = date;
        Release = release;
        Items = items;
    }

    public DateTime? Date { get; }
    public WhatsNewReleaseDto? Release { get; }
    /// <summary>
    /// Null means the build is still waiting on the user; every other group carries the calendar
    /// day it shipped on.
    /// </summary>
    public bool IsPending => Date == null;
    public List<WhatsNewItemRow> Items { get; }

    /// <summary>How the group names itself: a date, and the time its release shipped when it has one.</summary>
    public string Title => Date is { } d
        ? (Release is { } r
            ? $"{d:MMMM d, yyyy} · {LocalDate(r.ReleasedAt):h:mm tt}"
            : d.ToString("MMMM d, yyyy"))
        : (Release is { } pending
            ? $"{LocalDate(pending.ReleasedAt):MMMM d, yyyy} · {LocalDate(pending.ReleasedAt):h:mm tt}"
            : "New version");

    /// <summary>"Server update" or "App 41".</summary>
    public string? ReleaseLabel => Release is { } r ? LabelFor(r) : null;

    /// <summary>
    /// Any channel other than the server is labelled as an app build by its number.
    /// </summary>
    internal static string LabelFor(WhatsNewReleaseDto release) => release.Channel switch
    {
        WhatsNewChannelEnum.Api => "Server update",
        _ => "App " + release.BuildNumber
    };

    /// <summary>Groups the time-ordered index into days, newest first.</summary>
    public static List<WhatsNewDay> Group(WhatsNewDto index)
    {
        // Each item is paired with its own release, so later grouping and ordering can read the
        // release's time and pending state.
        var rows = index.Releases
            .SelectMany(r => r.Items.Select(i => new WhatsNewItemRow(i, r)))
            .ToList();

        // Held back until the release actually ships.
        var coming = rows.Where(IsComing).ToList();
        // A pending release's items that need no new build count as shipped and are grouped by day
        // with the rest.
        var shipped = rows.Where(r => !IsComing(r)).ToList();

        // The latest day is split by release, so each build shipped on it keeps its own heading.
        DateTime? latestDay = shipped.Count > 0
            ? shipped.Max(r => LocalDate(r.Release.ReleasedAt).Date)
            : null;

        // Order of the blocks: waiting builds first, then the latest day split by release, then
        // older days, each newest first.
        var days = new List<WhatsNewDay>();

        // One block per build that is still waiting, so two waiting builds do not merge.
        days.AddRange(coming
            .GroupBy(r => r.Release)
            .OrderByDescending(g => g.Key.ReleasedAt)
            // A waiting block has no date, which is what makes it report itself as pending.
            .Select(g => new WhatsNewDay(null, g.Key, Order(g))));

        // Rows on the latest local day are grouped by release object, so two builds shipped that
        // day get separate headings.
        days.AddRange(shipped
            .Where(r => latestDay != null && LocalDate(r.Release.ReleasedAt).Date == latestDay)
            .GroupBy(r => r.Release)
            .OrderByDescending(g => g.Key.ReleasedAt)
            .Select(g => new WhatsNewDay(latestDay, g.Key, Order(g))));

        // Older days merge every release of that day into one block with no release, so its title
        // is just the date.
        days.AddRange(shipped
            .Where(r => latestDay == null || LocalDate(r.Release.ReleasedAt).Date != latestDay)
            .GroupBy(r => LocalDate(r.Release.ReleasedAt).Date)
            .OrderByDescending(g => g.Key)
            .Select(g => new WhatsNewDay(g.Key, null, Order(g))));

        // Each row knows its own day, so a search can regroup without losing it.
        foreach (var day in days)
        {
            foreach (var row in day.Items)
            {
                row.Day = day;
            }
        }

        return days;
    }

    // A feature that is coming but not here yet: it is in a pending release and needs the new build.
    private static bool IsComing(WhatsNewItemRow row) => row.Release.IsPending && row.Item.RequiresUpdate;

    /// <summary>
    /// Highlights come first, then newer releases within each group; the sort is stable, so feed
    /// order breaks ties.
    /// </summary>
    private static List<WhatsNewItemRow> Order(IEnumerable<WhatsNewItemRow> rows) => rows
        .OrderByDescending(r => r.Item.IsHighlight)
        .ThenByDescending(r => r.Release.ReleasedAt)
        .ToList();

    // The feed is UTC, but the day is a calendar day in this user's time: four in the morning on the
    // east coast is a different date from four in the morning in London.
    internal static DateTime LocalDate(DateTime value) =>
        (value.Kind == DateTimeKind.Unspecified ? DateTime.SpecifyKind(value, DateTimeKind.Utc) : value).ToLocalTime();
}

[Microsoft.UI.Xaml.Data.Bindable]
public sealed class WhatsNewDayRow
{
    private WhatsNewDayRow(WhatsNewDay? day, IReadOnlyList<WhatsNewItemRow> items, string title, string subtitle)
    {
        Day = day;
        Items = items;
        Title = title;
        Subtitle = subtitle;
    }

    public WhatsNewDay? Day { get; }
    public IReadOnlyList<WhatsNewItemRow> Items { get; }
    public string Title { get; }
    public string Subtitle { get; }

    /// <summary>
    /// Counted on every read, so it follows the items' current unseen state.
    /// </summary>
    public int UnseenCount => Items.Count(i => i.IsUnseen);
    public Visibility UnseenVisibility => UnseenCount > 0 ? Visibility.Visible : Visibility.Collapsed;

    public static WhatsNewDayRow ForDay(WhatsNewDay day, IReadOnlyList<WhatsNewItemRow> items) =>
        new(day, items, day.Title, Describe(day, items.Count));

    internal static string Describe(WhatsNewDay day, int count)
    {
        // Shipped days name their release only when they belong to one, as on the latest day;
        // older days show just the count.
        if (!day.IsPending)
        {
            // Which release it landed in, when the day belongs to one.
            return day.ReleaseLabel is { } label ? label + " · " + Count(count, "change") : Count(count, "change");
        }

        // A missing release leaves the build number blank, giving "New version  · 3 changes".
        return "New version " + day.Release?.BuildNumber + " · " + Count(count, "change");
    }

    /// <summary>The heading a filter status row names: how many changes match, and on how many days.</summary>
    public static WhatsNewDayRow ForAllMatches(IReadOnlyList<WhatsNewItemRow> items) =>
        new(null, items, "All matches",
            Count(items.Count, "change") + " on " + Count(items.Select(i => i.Day?.Date).Distinct().Count(), "day"));

    /// <summary>
    /// Only exactly one is singular: 0 gives "0 changes", 2 gives "2 changes".
    /// </summary>
    private static string Count(int n, string noun) => n == 1 ? "1 " + noun : $"{n} {noun}s";
}

[Microsoft.UI.Xaml.Data.Bindable]
public sealed class WhatsNewSection
{
    public WhatsNewSection(WhatsNewReleaseDto release, IReadOnlyList<WhatsNewItemRow> items)
    {
        // The heading uses the same local calendar day as the day groups, so a section and its
        // group agree on the date.
        var shipped = WhatsNewDay.LocalDate(release.ReleasedAt);
        var count = items.Count == 1 ? "1 change" : $"{items.Count} changes";

        Header = $"{shipped:MMMM d, yyyy} · {shipped:h:mm tt}";
        Subheader = release.IsPending
            ? $"New version {release.BuildNumber} · {count} · install the update to get these"
            : WhatsNewDay.LabelFor(release) + " · " + count;
        Items = items;
    }

    public string Header { get; }
    public string Subheader { get; }
    public IReadOnlyList<WhatsNewItemRow> Items { get; }
}

[Microsoft.UI.Xaml.Data.Bindable]
public sealed class WhatsNewItemRow : INotifyPropertyChanged
{
    private bool _isExpanded;

    public WhatsNewItemRow(WhatsNewItemDto item, WhatsNewReleaseDto release)
    {
        Item = item;
        Release = release;
    }

    public WhatsNewItemDto Item { get; }
    public WhatsNewReleaseDto Release { get; }

    /// <summary>The day this row belongs to, set once its days are built.</summary>
    public WhatsNewDay? Day { get; internal set; }

    public string Title => Item.Title;
    public string Summary => Item.Summary;
    public string Area => Item.Area;
    public string Detail => Item.Detail ?? string.Empty;

    /// <summary>
    /// Read straight from the item, so it reflects the item's state whenever the binding reads it.
    /// </summary>
    public bool IsUnseen => Item.IsUnseen;

    public Visibility HighlightVisibility => Item.IsHighlight ? Visibility.Visible : Visibility.Collapsed;
    public Visibility NewVisibility => Item.IsUnseen ? Visibility.Visible : Visibility.Collapsed;

    /// <summary>
    /// Every release lands on the server, so this is what separates a change that is ready to use from
    /// one that still needs a new build of the app.
    /// </summary>
    public Visibility RequiresUpdateVisibility => Item.RequiresUpdate ? Visibility.Visible : Visibility.Collapsed;
    /// <summary>
    /// Whitespace-only detail counts as none, so no empty "Read more" panel is offered.
    /// </summary>
    public Visibility HasDetailVisibility => !string.IsNullOrWhiteSpace(Item.Detail)
        ? Visibility.Visible
        : Visibility.Collapsed;

    /// <summary>
    /// The Jira ticket this change shipped under, or empty when it did not record one.
    /// </summary>
    public string TicketKey => Item.TicketKey ?? string.Empty;

    public Visibility TicketVisibility => string.IsNullOrWhiteSpace(Item.TicketKey)
        ? Visibility.Collapsed
        : Visibility.Visible;

    /// <summary>
    /// Where the ticket lives on the issue tracker. The key goes through
    /// <see cref="Uri.EscapeDataString(string)"/>, so a stray space or slash does not turn it from a
    /// link into a different path.
    /// </summary>
    public Uri? TicketUri => string.IsNullOrWhiteSpace(Item.TicketKey)
        ? null
        : new Uri("https://tracker.example/browse/" + Uri.EscapeDataString(Item.TicketKey.Trim()));

    /// <summary>
    /// Starts collapsed; only ToggleDetail changes it.
    /// </summary>
    public Visibility DetailVisibility => _isExpanded ? Visibility.Visible : Visibility.Collapsed;
    public string ToggleText => _isExpanded ? "Show less" : "Read more";

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// Both dependent properties are raised, since the panel and the button text change together.
    /// </summary>
    public void ToggleDetail()
    {
        _isExpanded = !_isExpanded;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DetailVisibility)));
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ToggleText)));
    }

    /// <summary>Case-insensitive match over everything a reader might search.</summary>
    public bool Matches(string term) =>
        Item.Title.Contains(term, StringComparison.OrdinalIgnoreCase) ||
        Item.Summary.Contains(term, StringComparison.OrdinalIgnoreCase) ||
        Item.Area.Contains(term, StringComparison.OrdinalIgnoreCase) ||
        (Item.TicketKey?.Contains(term, StringComparison.OrdinalIgnoreCase) ?? false) ||
        (Item.Detail?.Contains(term, StringComparison.OrdinalIgnoreCase) ?? false);
}
