using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Cards;

/// <summary>
/// One card slot. Every card supplies its own title and icon.
/// <see cref="CreateIcon"/> should return a fresh element each call: an
/// IconElement can only be parented once.
/// </summary>
public sealed class CardDockerCard
{
    public required string Id { get; init; }
    public required string Title { get; init; }
    public Func<IconElement>? CreateIcon { get; init; }
}

/// <summary>
/// One docker panel: a stack of cards sharing a column.
/// </summary>
public sealed class CardDockerPanel
{
    public required string Id { get; init; }

    /// <summary>
    /// Column index. <see cref="PreferredColumn"/> remembers the intended
    /// column for when this one does not exist.
    /// </summary>
    public int Column { get; set; }

    public int Sort { get; set; }

    /// <summary>
    /// The column this panel intends to be in (set when its column disappears).
    /// Restored once that column index exists again, so panels snap back
    /// after the number of columns grows.
    /// </summary>
    public int? PreferredColumn { get; set; }
    public List<string> CardIds { get; init; } = new();

    /// <summary>
    /// Lowest height of the panel.
    /// </summary>
    public int MinHeight { get; set; } = 150;
}

/// <summary>
/// Everything about the docker that survives an app restart: the panels (card
/// groups, columns, sort, heights) and the tray — the ordered pool of cards
/// not assembled into any panel. Cards persist only as ids; titles and icons
/// come from the supplied <see cref="CardDockerCard"/> definitions, so renames
/// are always current.
/// </summary>
public sealed class CardDockerLayout
{
    public List<CardDockerPanel> Panels { get; init; } = new();
    public List<string> TrayCardIds { get; init; } = new();

    /// <summary>
    /// Deep enough for the editor's diff/discard bookkeeping: every panel and
    /// tray list is copied, so mutating the clone leaves this layout untouched.
    /// </summary>
    public CardDockerLayout Clone()
    {
        return new CardDockerLayout
        {
            Panels = Panels.Select(p => new CardDockerPanel
            {
                Id = p.Id,
                Column = p.Column,
                Sort = p.Sort,
                PreferredColumn = p.PreferredColumn,
                MinHeight = p.MinHeight,
                CardIds = new List<string>(p.CardIds),
            }).ToList(),
            TrayCardIds = new List<string>(TrayCardIds),
        };
    }
}

/// <summary>
/// The docker's column/panel/tray invariants — kept free of controls.
///
/// Invariants after <see cref="Normalize"/>:
/// · every known card id appears in exactly one panel or in the tray
/// · no panel is empty · each panel's height is within
///   [<see cref="MinPanelHeight"/>, <see cref="MaxPanelHeight"/>]
/// · every panel column is below the given column count
/// · panel sorts are contiguous from 0 within each column
/// </summary>
internal static class CardDockerLayoutRules
{
    internal const int MinPanelHeight = 60;
    internal const int MaxPanelHeight = 1200;

    /// <summary>
    /// Repairs a loaded/edited layout into the invariants above. Source order is
    /// preserved: duplicate ids keep their first occurrence, panels that lost all
    /// cards vanish, and cards added since the layout was saved land in the tray.
    /// </summary>
    public static void Normalize(CardDockerLayout layout, IReadOnlyList<string> cardIds, int columnCount)
    {
        // Membership and first-occurrence tests are ordinal, so ids differing only in case count
        // as distinct cards.
        var known = cardIds.ToHashSet(StringComparer.Ordinal);
        var seen = new HashSet<string>(StringComparer.Ordinal);
        foreach (var panel in layout.Panels)
        {
            // Panels are scanned before the tray, so an id found in both stays in the panel and is
            // removed from the tray.
            panel.CardIds.RemoveAll(id => !known.Contains(id) || !seen.Add(id));
        }
        layout.TrayCardIds.RemoveAll(id => !known.Contains(id) || !seen.Add(id));
        // Runs after the id filtering, so a panel whose every card was unknown or duplicated is
        // dropped rather than left empty.
        layout.Panels.RemoveAll(p => p.CardIds.Count == 0);
        // seen.Add is true only for ids not yet placed, so new cards are appended to the tray in
        // the order of cardIds.
        foreach (var id in cardIds.Where(seen.Add))
        {
            layout.TrayCardIds.Add(id);
        }

        // A column count of zero or less still yields column 0 as the last column, so every panel
        // keeps somewhere to live.
        int last = Math.Max(0, columnCount - 1);
        foreach (var panel in layout.Panels)
        {
            panel.MinHeight = Math.Clamp(panel.MinHeight, MinPanelHeight, MaxPanelHeight);
            if (panel.Column < 0) panel.Column = 0;

            // Keep the intended column in the record until that column
            // exists again for the panel to land back in.
            if (panel.PreferredColumn is < 0) panel.PreferredColumn = null;
            if (panel.PreferredColumn is { } pref)
            {
                if (pref <= last)
                {
                    panel.Column = pref;
                    panel.PreferredColumn = null;
                }
                else if (panel.Column != last)
                {
                    panel.Column = pref;
                }
            }
        }

        // Panels beyond `last` park in `last` after its own panels, in their
        // previous relative order, remembering the column they came from.
        var displaced = layout.Panels
            .Where(p => p.Column > last)
            .OrderBy(p => p.Column)
            .ThenBy(p => p.Sort)
            .ToList();
        if (displaced.Count > 0)
        {
            // Parked panels go after the highest sort already in the last column, or start at 0
            // when that column is empty, e.g. sorts 0 and 3 put the first parked panel at 4.
            int sort = layout.Panels.Where(p => p.Column == last).Select(p => p.Sort).DefaultIfEmpty(-1).Max() + 1;
            foreach (var panel in displaced)
            {
                // Keeps the PreferredColumn set above for a panel already parked, since its Column
                // was raised to that value; the later sort pass makes sorts contiguous again.
                panel.PreferredColumn = panel.Column;
                panel.Column = last;
                panel.Sort = sort++;
            }
        }

        // Renumbering each column from 0 keeps sorts dense, including the int.MaxValue sorts
        // written by MoveCardToNewPanel.
        for (int column = 0; column <= last; column++)
        {
            var inColumn = PanelsIn(layout, column);
            for (int i = 0; i < inColumn.Count; i++)
            {
                inColumn[i].Sort = i;
            }
        }
    }

    /// <summary>
    /// Panels of one column in display order.
    /// </summary>
    public static List<CardDockerPanel> PanelsIn(CardDockerLayout layout, int column)
        => layout.Panels.Where(p => p.Column == column).OrderBy(p => p.Sort).ToList();

    public static CardDockerPanel? PanelOf(CardDockerLayout layout, string cardId)
        => layout.Panels.FirstOrDefault(p => p.CardIds.Contains(cardId));

    /// <summary>
    /// Inserts <paramref name="cardId"/> into panel <paramref name="panelId"/> at
    /// the given slot, pulling it out of wherever it was (its source panel, or
    /// the tray). No-op when the target panel does not exist.
    /// </summary>
    public static void MoveCardToPanel(CardDockerLayout layout, string cardId, string panelId, int slot)
    {
        var panel = layout.Panels.FirstOrDefault(p => p.Id == panelId);
        if (panel is null)
        {
            return;
        }

        var source = PanelOf(layout, cardId);
        // The index has to be read before the card is removed, because the same-panel slot
        // adjustment below depends on it.
        int sourceIndex = source?.CardIds.IndexOf(cardId) ?? -1;

        source?.CardIds.Remove(cardId);
        layout.TrayCardIds.Remove(cardId);

        // Removing from the same panel above the slot shifted it down by one.
        if (panel == source && sourceIndex >= 0 && sourceIndex < slot)
        {
            slot--;
        }

        // Clamping lets an out-of-range slot mean the start or end of the panel, e.g. slot 99 in a
        // three-card panel appends the card.
        panel.CardIds.Insert(Math.Clamp(slot, 0, panel.CardIds.Count), cardId);
    }

    /// <summary>
    /// Tears <paramref name="cardId"/> out into its own new panel at the end of
    /// <paramref name="column"/>. When the card is its panel's only card, the
    /// panel itself moves to the end of that column instead.
    /// </summary>
    public static void MoveCardToNewPanel(CardDockerLayout layout, string cardId, int column)
    {
        var source = PanelOf(layout, cardId);
        // Applies only when the card sits alone in a panel; a card in the tray or in no panel
        // falls through and gets a new panel.
        if (source?.CardIds is { Count: 1 })
        {
            // The card already is the whole panel — nothing to tear out.
            source.Column = column;
            source.PreferredColumn = null;
            // int.MaxValue puts the panel after every other panel in the column until Normalize or
            // MovePanel renumbers the sorts.
            source.Sort = int.MaxValue;
            return;
        }

        source?.CardIds.Remove(cardId);
        layout.TrayCardIds.Remove(cardId);
        // A source panel that had several cards keeps the rest of them, so no empty panel is left
        // here.
        layout.Panels.Add(new CardDockerPanel
        {
            Id = NewPanelId(layout),
            Column = column,
            Sort = int.MaxValue,
            CardIds = { cardId },
        });
    }

    /// <summary>Returns a card to the end of the tray.</summary>
    public static void MoveCardToTray(CardDockerLayout layout, string cardId)
    {
        PanelOf(layout, cardId)?.CardIds.Remove(cardId);
        layout.TrayCardIds.Remove(cardId);
        // Removing before adding keeps the card in the tray exactly once, moving it to the end if
        // it was already there.
        layout.TrayCardIds.Add(cardId);
    }

    /// <summary>
    /// Places a whole panel at <paramref name="slot"/> within
    /// <paramref name="column"/>, re-densifying sorts in that column.
    /// </summary>
    public static void MovePanel(CardDockerLayout layout, string panelId, int column, int slot)
    {
        var panel = layout.Panels.FirstOrDefault(p => p.Id == panelId);
        if (panel is null)
        {
            return;
        }

        var inColumn = PanelsIn(layout, column);
        // The panel is looked up in the target column only; coming from another column, from is -1
        // and the slot is used as given.
        int from = inColumn.IndexOf(panel);
        if (from >= 0)
        {
            inColumn.RemoveAt(from);
            if (from < slot)
            {
                slot--;
            }
        }

        inColumn.Insert(Math.Clamp(slot, 0, inColumn.Count), panel);
        panel.Column = column;
        panel.PreferredColumn = null;
        // Only the target column is renumbered, so the column the panel left can keep a gap in its
        // sorts until Normalize runs.
        for (int i = 0; i < inColumn.Count; i++)
        {
            inColumn[i].Sort = i;
        }
    }

    public static string NewPanelId(CardDockerLayout layout)
    {
        var existing = layout.Panels.Select(p => p.Id).ToHashSet(StringComparer.Ordinal);
        for (int n = 1; ; n++)
        {
            // Takes the lowest unused number, so after p2 is removed from p1, p2, p3 the next new
            // panel is p2 again.
            string candidate = $"p{n}";
            if (!existing.Contains(candidate))
            {
                return candidate;
            }
        }
    }

    /// <summary>
    /// Canonical encoding of a layout for change detection (diffing an editor's
    /// working copy against the committed layout).
    /// </summary>
    public static string Signature(CardDockerLayout layout)
    {
        var sb = new StringBuilder();
        // The Id tie-break keeps the encoding stable when two panels share a column and sort.
        foreach (var panel in layout.Panels.OrderBy(p => p.Column).ThenBy(p => p.Sort).ThenBy(p => p.Id, StringComparer.Ordinal))
        {
            // Fields are separated with '|', card ids with the unit separator 0x1F and panels with
            // the record separator 0x1E.
            sb.Append(panel.Id).Append('|').Append(panel.Column).Append('|').Append(panel.Sort).Append('|')
                .Append(panel.PreferredColumn?.ToString() ?? "-").Append('|').Append(panel.MinHeight).Append('|')
                .AppendJoin('\x1f', panel.CardIds).Append('\x1e');
        }

        // The tray goes last and in its own order, so reordering tray cards alone also changes the
        // signature.
        sb.Append("tray|").AppendJoin('\x1f', layout.TrayCardIds);
        return sb.ToString();
    }
}
