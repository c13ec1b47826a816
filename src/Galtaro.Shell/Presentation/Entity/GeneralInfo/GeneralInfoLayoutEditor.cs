using System.Collections.Immutable;
using Galtaro.Components.Cards;
using Galtaro.Data.Dto.Navigation;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;
 
/// <summary>
/// The live layout of a tab's general-info cards: which collection each card
/// belongs to, its tab order inside it, and where each collection sits at every
/// column count from one to three. The model binds it to the docker and folds
/// the docker's drags back in.
///
/// Cards belong to named collections (<see cref="CardMembership"/>) or are
/// hidden and pooled in the tray. A collection's <see cref="CardGroupPlacement"/>
/// for a column count is either docked at a column and slot, or hidden.
///
/// The serialized form is <see cref="GeneralInfoLayout"/> - see
/// <see cref="GeneralInfoLayoutDocument.Serialize"/>.
/// </summary>
internal sealed class GeneralInfoLayoutEditor
{
    private const int DefaultMinHeight = 150;
    private const int MaxColumns = 3;

    /// <summary>The live layout, serialized.</summary>
    public string Serialize() => GeneralInfoLayoutDocument.Serialize(ToLayout());

    private readonly Dictionary<(string Group, int Columns), CardGroupPlacement> _placements = [];
    private readonly Dictionary<string, CardMembership> _members = [];
    private readonly List<string> _cardOrder = [];
    private readonly Dictionary<string, ControlKeyId> _cardKeys = [];
    /// <summary>
    /// Serialized text of the last saved layout. IsDirty compares strings, so the serialized form
    /// must be deterministic for equal layouts.
    /// </summary>
    private string _baseline = string.Empty;

    /// <summary>True when the live layout differs from what was last saved.</summary>
    public bool IsDirty => Serialize() != _baseline;

    /// <summary>Take the live layout as the saved one.</summary>
    public void MarkSaved()
    {
        _baseline = Serialize();
    }

    /// <summary>Seed the editor from a catalog and take it as the saved layout.</summary>
    public void Load(GeneralInfoCatalogDto catalog)
    {
        _placements.Clear();
        _members.Clear();
        _cardOrder.Clear();
        _cardKeys.Clear();

        foreach (var collection in catalog.Panels)
        {
            for (var i = 0; i < collection.Cards.Length; i++)
            {
                var card = collection.Cards[i];
                // A card with a null or empty value has no key the docker could use, so it is
                // skipped entirely.
                var key = card.Value ?? string.Empty;
                if (string.IsNullOrEmpty(key))
                {
                    continue;
                }

                _cardOrder.Add(key);
                // A key that appears again overwrites its membership and card, but its position
                // for ordering stays the first one, because IndexOf finds the earliest entry.
                _cardKeys[key] = card;
                _members[key] = new CardMembership(key, collection.Key, i, Hidden: false);
            }

            for (var columns = 1; columns <= MaxColumns; columns++)
            {
                // Every collection gets a placement at all three column counts. A count the
                // catalog does not define becomes hidden at column 0 with the default min height.
                _placements[(collection.Key, columns)] = collection.Layouts.TryGetValue(columns, out var definition)
                    ? new CardGroupPlacement(collection.Key, columns, definition.ColumnIndex, definition.Sort, definition.MinHeight, Hidden: false)
                    : new CardGroupPlacement(collection.Key, columns, ColumnIndex: 0, Sort: 0, DefaultMinHeight, Hidden: true);
            }
        }

        foreach (var card in catalog.HiddenCards)
        {
            var key = card.Value ?? string.Empty;
            if (string.IsNullOrEmpty(key))
            {
                continue;
            }

            _cardOrder.Add(key);
            _cardKeys[key] = card;
            // Hidden cards belong to no group. The empty group is the tray, never a real
            // collection.
            _members[key] = new CardMembership(key, string.Empty, 0, Hidden: true);
        }

        // Sorts are normalized before the baseline is taken, so a catalog with gapped sorts does
        // not show as dirty right after load.
        RenumberAllColumns();
        _baseline = Serialize();
    }

    /// <summary>
    /// The collections shown in one column, top to bottom. A collection is
    /// positioned by its placement for the given column count, not by any one of
    /// its cards, so all of a panel's tabs stay together however the layout moves.
    /// Collections without cards are left out.
    /// </summary>
    public IReadOnlyList<string> PanelsInColumn(int columns, int columnIndex)
        => _placements.Values
            .Where(p => p.Columns == columns && !p.Hidden && p.ColumnIndex == columnIndex)
            .Where(p => CardsInPanel(p.Group).Count > 0)
            .OrderBy(p => p.Sort)
            .Select(p => p.Group)
            .ToList();

    /// <summary>The cards displayed in a collection's docked tab headers, in tab order.</summary>
    public IReadOnlyList<ControlKeyId> CardsInPanel(string group)
        => _members.Values
            .Where(m => !m.Hidden && m.Group == group)
            .OrderBy(m => m.TabSort)
            .ThenBy(m => _cardOrder.IndexOf(m.ControlKey))
            .Select(m => _cardKeys[m.ControlKey])
            .ToList();

    /// <summary>The hidden cards, pooled into the tray. Order is the catalog's.</summary>
    public IReadOnlyList<ControlKeyId> HiddenCards()
        => _members.Values
            .Where(m => m.Hidden)
            .OrderBy(m => _cardOrder.IndexOf(m.ControlKey))
            .Select(m => _cardKeys[m.ControlKey])
            .ToList();

    /// <summary>The hidden collections at a column count, ordered by group key.</summary>
    public IReadOnlyList<string> HiddenPanelsAt(int columns)
        => _placements.Values
            .Where(p => p.Columns == columns && p.Hidden && CardsInPanel(p.Group).Count > 0)
            .Select(p => p.Group)
            .OrderBy(g => g, StringComparer.Ordinal)
            .ToList();

    /// <summary>Hide or unhide a collection; unhiding re-homes it to the end of its column.</summary>
    public void SetPanelHidden(string group, int columns, bool hidden)
    {
        // An unknown collection or one already in the requested state is left alone, and no
        // renumbering happens.
        if (!_placements.TryGetValue((group, columns), out var placement) || placement.Hidden == hidden)
        {
            return;
        }

        _placements[(group, columns)] = hidden
            ? placement with { Hidden = true }
            : placement with
            {
                Hidden = false,
                Sort = NextSort(columns, placement.ColumnIndex),
            };

        // Hiding leaves a gap in the column's sorts. Renumbering closes it, and after an unhide it
        // gives the returning collection the last slot.
        RenumberColumn(columns);
    }

    /// <summary>
    /// The docker layout to seed or refresh a column count's docker with: every
    /// collection that is shown at that grid, and the pooled hidden cards.
    /// </summary>
    public CardDockerLayout ToDockerLayout(int columns)
    {
        var panels = new CardDockerLayout();
        foreach (var placement in _placements.Values
            .Where(p => p.Columns == columns && !p.Hidden)
            .OrderBy(p => p.ColumnIndex)
            .ThenBy(p => p.Sort))
        {
            // A collection with no visible cards gets no docker panel.
            var cardIds = CardsInPanel(placement.Group).Select(Key).ToList();
            if (cardIds.Count == 0)
            {
                continue;
            }

            panels.Panels.Add(new CardDockerPanel
            {
                Id = placement.Group,
                Column = placement.ColumnIndex,
                Sort = placement.Sort,
                MinHeight = placement.MinHeight,
                CardIds = cardIds,
            });
        }

        panels.TrayCardIds.AddRange(HiddenCards().Select(Key));
        return panels;
    }

    /// <summary>
    /// The cards to hand the docker for a column count: everything except the
    /// contents of hidden collections, which resolve to no panel and would be
    /// flagged as orphans. They come in through the tray instead.
    /// </summary>
    public IReadOnlyList<ControlKeyId> CardsFor(int columns)
    {
        var hiddenHere = _placements.Values
            .Where(p => p.Columns == columns && p.Hidden)
            .Select(p => p.Group)
            .ToHashSet(StringComparer.Ordinal);

        // Pooled hidden cards always pass. Cards of a collection hidden at this column count are
        // dropped, though the tray does not list them either.
        return _members.Values
            .Where(m => m.Hidden || !hiddenHere.Contains(m.Group))
            .OrderBy(m => _cardOrder.IndexOf(m.ControlKey))
            .Select(m => _cardKeys[m.ControlKey])
            .ToList();
    }

    /// <summary>Fold a docker layout back into the editor for the given column count.</summary>
    public void ApplyDockerLayout(int columns, CardDockerLayout layout)
    {
        foreach (var panel in layout.Panels)
        {
            for (var order = 0; order < panel.CardIds.Count; order++)
            {
                // Unknown card ids are ignored. A card's position in the panel becomes its tab
                // order, and it leaves the tray.
                if (_members.TryGetValue(panel.CardIds[order], out var member))
                {
                    _members[panel.CardIds[order]] = member with { Group = panel.Id, TabSort = order, Hidden = false };
                }
            }

            if (_placements.TryGetValue((panel.Id, columns), out var placement))
            {
                _placements[(panel.Id, columns)] = placement with
                {
                    ColumnIndex = panel.Column,
                    Sort = panel.Sort,
                    MinHeight = panel.MinHeight,
                    Hidden = false,
                };
            }
            else
            {
                // A panel id with no placement is a collection the docker created. It is placed at
                // every column count with the default min height.
                CreatePanel(panel.Id, columns, panel.Column, panel.Sort);
            }
        }

        foreach (var key in layout.TrayCardIds)
        {
            // Only cards still docked move to the tray, so tray cards keep their catalog order.
            if (_members.TryGetValue(key, out var member) && !member.Hidden)
            {
                _members[key] = member with { Group = string.Empty, Hidden = true, TabSort = 0 };
            }
        }

        // A dissolved collection leaves no empty placements behind.
        foreach (var group in _placements.Keys.Select(k => k.Group).Distinct().ToList())
        {
            DropPanelIfEmpty(group);
        }

        // Docker sorts may have gaps or ties. Renumbering makes them 1..n per column before the
        // next read.
        RenumberAllColumns();
    }

    /// <summary>The id the docker knows a card by.</summary>
    private static string Key(ControlKeyId card) => card.Value ?? string.Empty;

    private GeneralInfoLayout ToLayout()
    {
        // Ordinal ordering by group, then column count, makes the output independent of dictionary
        // order, which IsDirty relies on. Collections with no visible cards are left out.
        var panels = _placements.Values
            .Where(p => CardsInPanel(p.Group).Count > 0)
            .OrderBy(p => p.Group, StringComparer.Ordinal)
            .ThenBy(p => p.Columns)
            .ToImmutableArray();

        var cards = _members.Values
            .OrderBy(m => m.ControlKey, StringComparer.Ordinal)
            .ToImmutableArray();

        return new GeneralInfoLayout(panels, cards);
    }

    private void DropPanelIfEmpty(string group)
    {
        // The empty group is the tray and has no placements to drop.
        if (string.IsNullOrEmpty(group) || CardsInPanel(group).Count > 0)
        {
            return;
        }

        for (var c = 1; c <= MaxColumns; c++)
        {
            _placements.Remove((group, c));
        }
    }

    private void CreatePanel(string group, int columns, int columnIndex, int panelSlot)
    {
        // The panel gets a placement at every column count: the given column and
        // slot at this one, elsewhere its column clamped to the grid and the end of it.
        for (var c = 1; c <= MaxColumns; c++)
        {
            // Example: a panel created at column 2 of the 3-column grid goes to column 0 at one
            // column and column 1 at two columns, and to the end of each.
            var placedColumn = c == columns ? columnIndex : Math.Min(columnIndex, c - 1);
            var placedSlot = c == columns ? panelSlot : NextSort(c, placedColumn);
            _placements[(group, c)] = new CardGroupPlacement(group, c, placedColumn, placedSlot, DefaultMinHeight, Hidden: false);
        }
    }

    private string NewGroupId()
    {
        var used = _placements.Keys.Select(k => k.Group)
            .Concat(_members.Values.Select(m => m.Group))
            .ToHashSet(StringComparer.Ordinal);
        var number = 1;
        while (true)
        {
            var candidate = $"p{number}";
            if (!used.Contains(candidate))
            {
                return candidate;
            }

            number++;
        }
    }

    /// <summary>
    /// One past the highest visible sort in that column. An empty column gives 1.
    /// </summary>
    private int NextSort(int columns, int columnIndex)
        => _placements.Values
            .Where(p => p.Columns == columns && !p.Hidden && p.ColumnIndex == columnIndex)
            .Select(p => p.Sort)
            .DefaultIfEmpty(0)
            .Max() + 1;

    private void RenumberAllColumns()
    {
        for (var c = 1; c <= MaxColumns; c++)
        {
            RenumberColumn(c);
        }
    }

    /// <summary>
    /// Visible collections with cards get sorts 1..n in their current order. For example, 2, 5, 9
    /// becomes 1, 2, 3. Hidden collections keep their sort.
    /// </summary>
    private void RenumberColumn(int columns)
    {
        for (var column = 0; column < columns; column++)
        {
            var panels = PanelsInColumn(columns, column);
            for (var i = 0; i < panels.Count; i++)
            {
                _placements[(panels[i], columns)] = _placements[(panels[i], columns)] with { Sort = i + 1 };
            }
        }
    }
}
