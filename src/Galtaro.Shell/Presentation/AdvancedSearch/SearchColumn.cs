using System;
using System.Collections.Generic;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// Each fluent helper returns a changed copy through a with-expression, so calls can be chained on
/// a shared definition without altering it.
/// </summary>
public sealed record SearchColumn(
    SearchColumnKind Kind,
    string Header,
    string? DisplayPath = null,
    string? OperationPath = null,
    double Width = 150,
    bool HiddenByDefault = false,
    bool Sortable = true,
    SearchJump Jump = SearchJump.None,
    string? FilterKey = null,
    int? FilterScope = null,
    string? GroupLabel = null,
    string? ShortTitle = null,
    IReadOnlyList<SearchColumn>? BandChildren = null,
    int BandSlot = 0,
    bool HasValueList = false,
    bool IsDate = false)
{
    /// <summary>A header band grouping its child columns.</summary>
    public static SearchColumn Band(string header, int slot, IReadOnlyList<SearchColumn> children, double width = 420)
        => new(SearchColumnKind.Band, header, null, null, width, false, true, SearchJump.None, null, null,
            null, null, children, BandSlot: slot);

    /// <summary>Place the column under a group label.</summary>
    public SearchColumn InGroup(string label) => this with { GroupLabel = label };

    /// <summary>Shorten the displayed text without changing child row keys or filter fields.</summary>
    public SearchColumn Titled(string shortTitle) => this with { ShortTitle = shortTitle };

    /// <summary>The visible title; its <see cref="Header"/> remains the row/filter key.</summary>
    public string TitleText => string.IsNullOrEmpty(ShortTitle) ? Header : ShortTitle!;

    /// <summary>
    /// A null band list reads as empty, so callers can loop over children without a null check.
    /// </summary>
    public IReadOnlyList<SearchColumn> Children => BandChildren ?? Array.Empty<SearchColumn>();

    /// <summary>
    /// Yields the column itself first, then its direct children in order. It goes one level deep
    /// only.
    /// </summary>
    public IEnumerable<SearchColumn> SelfAndChildren()
    {
        yield return this;
        foreach (var child in Children)
        {
            yield return child;
        }
    }

    /// <summary>Filter a column under the given key and optional scope instead of its header.</summary>
    public SearchColumn FilteredAs(string key, int? scope = null) => this with { FilterKey = key, FilterScope = scope };

    /// <summary>The server filter's own column name (<see cref="FilterKey"/> or the header).</summary>
    public string ServerFilterKey => FilterKey ?? Header;

    /// <summary>
    /// Only marks the jump target. The row id still comes from DisplayPath.
    /// </summary>
    public SearchColumn JumpsToEntity() => this with { Jump = SearchJump.Entity };

    public SearchColumn JumpsToOrder() => this with { Jump = SearchJump.Order };

    public SearchColumn Hidden() => this with { HiddenByDefault = true };

    /// <summary>
    /// A plain text column stays sortable by default, with no operation path.
    /// </summary>
    public static SearchColumn Text(string header, string path, double width = 150)
        => new(SearchColumnKind.Text, header, path, null, width);

    /// <summary>
    /// Two-line cells are created unsortable. NotSortable is not needed here, and no helper turns
    /// sorting back on.
    /// </summary>
    public static SearchColumn Stacked(string header, string displayPath, string operationPath, double width = 180)
        => new(SearchColumnKind.Stacked, header, displayPath, operationPath, width, Sortable: false);

    public static SearchColumn Typed(string header, string displayPath, string operationPath, double width = 130)
        => new(SearchColumnKind.Typed, header, displayPath, operationPath, width);

    /// <summary>
    /// A button column has an empty header and a narrow fixed width. Its DisplayPath holds the id
    /// path, not shown text.
    /// </summary>
    public static SearchColumn GoToEntity(string entityIdPath = "EntityId")
        => new(SearchColumnKind.GoToEntity, string.Empty, entityIdPath, null, Width: 52);

    /// <summary>
    /// Same layout as GoToEntity, but it reads the order id path.
    /// </summary>
    public static SearchColumn GoToOrder(string orderIdPath = "OrderId")
        => new(SearchColumnKind.GoToOrder, string.Empty, orderIdPath, null, Width: 52);

    public SearchColumn NotSortable() => this with { Sortable = false };

    /// <summary>Mark a column as carrying a value-list filter.</summary>
    public SearchColumn WithValueList() => this with { HasValueList = true };

    /// <summary>Mark the column as holding dates.</summary>
    public SearchColumn AsDate() => this with { IsDate = true };

    /// <summary>
    /// True for kinds that bind both a display path and an operation path.
    /// </summary>
    public bool NeedsOperationBinding => Kind is SearchColumnKind.Stacked or SearchColumnKind.Typed;

    /// <summary>
    /// True for the columns with no row value to read:
    /// <see cref="SearchColumnKind.GoToEntity"/>,
    /// <see cref="SearchColumnKind.GoToOrder"/> and
    /// <see cref="SearchColumnKind.Band"/>.
    /// </summary>
    public bool IsValueless => Kind is SearchColumnKind.GoToEntity or SearchColumnKind.GoToOrder
        or SearchColumnKind.Band;

    /// <summary>
    /// Included in the server filter model only when the column is not valueless.
    /// </summary>
    public bool Filterable => !IsValueless;
}
