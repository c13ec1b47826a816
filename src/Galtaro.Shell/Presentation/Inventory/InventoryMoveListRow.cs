/*
 * Wraps a moves-list DTO and derives the strings the table binds to, falling back to "?" or
 * computed text when DTO fields are null.
 */
using Galtaro.Data.Dto.Inventory;

namespace Galtaro.Shell.Presentation.Inventory;

// One Inventory Moves table row: thin over the list DTO.
public sealed class InventoryMoveListRow
{
    public InventoryMoveListRow(InventoryMoveListItemDto dto) => Dto = dto;

    public InventoryMoveListItemDto Dto { get; }

    public int Id => Dto.Id;

    public string Display => $"Move #{Dto.Id}";

    public string RouteDisplay =>
        $"{Dto.FromLocationName ?? "?"} → {Dto.ToLocationName ?? "?"}";

    /// <summary>
    /// When StatusName is null, the label is derived from IsPosted.
    /// </summary>
    public string StatusLabel => Dto.StatusName ?? (IsPosted ? "Posted" : "Unposted");

    /// <summary>
    /// A status id of 2 counts as posted; every other id counts as unposted.
    /// </summary>
    public bool IsPosted => Dto.InventoryMoveStatusId == 2;

    /// <summary>
    /// For example, 1 gives "1 item", while 0 or 3 take the plural "items".
    /// </summary>
    public string CountsDisplay =>
        $"{Dto.ItemCount} item{(Dto.ItemCount == 1 ? "" : "s")}";

    /// <summary>
    /// The posted date wins when present; otherwise the creation date is shown. Both use the
    /// culture's short date format "d".
    /// </summary>
    public string DateDisplay => Dto.DatePosted is { } posted
        ? $"Posted {posted:d}"
        : $"Created {Dto.CreateTime:d}";
}
