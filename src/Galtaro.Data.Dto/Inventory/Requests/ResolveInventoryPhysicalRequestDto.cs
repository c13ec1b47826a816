/*
 * Carries the discrepancy selections to resolve; the list starts empty.
 */
namespace Galtaro.Data.Dto.Inventory.Requests;

public class ResolveInventoryPhysicalRequestDto
{
	public List<InventoryDiscrepancySelectionDto> Selections { get; set; } = new();
}
