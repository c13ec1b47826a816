/*
 * Describes one inventory move between two locations, giving each side's location name and company
 * and a cross-company flag. It also carries the move's status, its optional posting date and the
 * list of moved items.
 */
namespace Galtaro.Data.Dto.Inventory;

public class InventoryMoveInformationDto
{
    public int Id { get; set; }

    public int InventoryLocationIdFrom { get; set; }

    public string? FromLocationName { get; set; }

    public int FromCompanyId { get; set; }

    public int InventoryLocationIdTo { get; set; }

    public string? ToLocationName { get; set; }

    public int ToCompanyId { get; set; }

    public bool IsCrossCompany { get; set; }

    public int InventoryMoveStatusId { get; set; }

    public string? StatusName { get; set; }

    public DateOnly? DatePosted { get; set; }

    public List<InventoryMoveItemDto> Items { get; set; } = [];
}
