using Galtaro.Components.Scheduler.Contracts;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Events;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>Where a corkboard pin points (the card's deep link) and how it reads on screen.</summary>
public sealed record CorkboardPinTarget(string Irl, string Caption)
{
    /// <summary>A customer (association) sitting on a board — an entity root; the note opens its record surface.</summary>
    public static CorkboardPinTarget ForEntity(int entityId, string name) =>
        new($"Galtaro:Entity:Open:{entityId}", string.IsNullOrWhiteSpace(name) ? $"Customer #{entityId}" : name.Trim());

    /// <summary>A booked order sitting on a board — an order root; the note opens its record surface.</summary>
    public static CorkboardPinTarget ForOrder(int orderId) =>
        new($"Galtaro:Order:Open:{orderId}", $"Order #{orderId}");

    /// <summary>A scheduled event sitting on a board — an event root; the note opens its overlay.</summary>
    public static CorkboardPinTarget ForEvent(int eventId, string name) =>
        new($"Galtaro:Event:Open:{eventId}", string.IsNullOrWhiteSpace(name) ? $"Event #{eventId}" : name.Trim());

    /// <summary>A 1-on-1 session sitting on a board — the conversation rides as the root's tail pair, so opening the note
    /// restores that exact thread on the customer's record.</summary>
    public static CorkboardPinTarget ForConversation(int contactEntityId, int conversationId, string name) =>
        new($"Galtaro:Entity:Open:{contactEntityId}:conversation={conversationId}", string.IsNullOrWhiteSpace(name) ? $"Conversation #{conversationId}" : name.Trim());

    /// <summary>Re-points a pin at the event note once it is booked; any tail pairs other than the conversation are carried over.</summary>
    public static string EventIrlFrom(string oldIrl, int eventId)
    {
        // Splitting into at most five pieces keeps the tail intact even when it holds colons, e.g.
        // "Galtaro:Entity:Open:7:conversation=3&a=b" gives tail "conversation=3&a=b".
        var parts = (oldIrl ?? string.Empty).Split(':', 5);
        // A link with no tail, or a null or blank one, maps straight to the bare event link.
        if (parts.Length < 5 || string.IsNullOrWhiteSpace(parts[4])) return $"Galtaro:Event:Open:{eventId}";
        // Only the conversation pair is dropped, since the event root replaces the customer
        // thread; the match ignores case and empty pairs between "&" are discarded.
        var carried = parts[4].Split('&', StringSplitOptions.RemoveEmptyEntries)
            .Where(p => !p.StartsWith("conversation=", StringComparison.OrdinalIgnoreCase)).ToList();
        // If the conversation pair was the only tail pair, no trailing colon is written, so
        // "…:conversation=3" becomes "Galtaro:Event:Open:42".
        return carried.Count == 0 ? $"Galtaro:Event:Open:{eventId}" : $"Galtaro:Event:Open:{eventId}:{string.Join("&", carried)}";
    }

    /// <summary>A pin remembers the message it was dropped under as the event note's quote, capped so a very long message
    /// stays within the length limit.</summary>
    public static string QuoteForNote(string? message)
    {
        var trimmed = (message ?? string.Empty).Trim();
        // Cutting to 1996 characters plus the ellipsis and the two quote marks keeps the result at
        // most 1999 characters; TrimEnd can only shorten it further.
        if (trimmed.Length > 1997) trimmed = trimmed[..1996].TrimEnd() + "…";
        // A blank or null message yields empty rather than a pair of bare quotes.
        return trimmed.Length == 0 ? string.Empty : $"“{trimmed}”";
    }
}

/// <summary>The outbound scheduling ask: a pinned card to book, the slot it was dropped onto and the optional callback fired
/// once the event exists.</summary>
public sealed record CorkboardScheduleRequest(CorkboardCardDto Card, DateTime Start, Action? Booked = null);

/// <summary>What the scheduler grid sees when a pinned card is dragged off a board onto a day: the card rides as the payload.</summary>
public sealed class CorkboardCardDroppable(CorkboardCardDto card) : ISchedulerDroppable
{
    public CorkboardCardDto Card { get; } = card;
    public string Subject => Card.Title;
    /// <summary>
    /// Every dropped card starts as a one-hour slot.
    /// </summary>
    public TimeSpan DefaultDuration => TimeSpan.FromHours(1);
    /// <summary>
    /// The payload is the card itself, so the drop target must cast it back to CorkboardCardDto.
    /// </summary>
    public object Payload => Card;
}
