/*
 * Describes what a scanned code resolved to: a resolution type, the product's id, SKU and name,
 * whether it is serialized and its optional serial number, and the location the system records for
 * it.
 */
using Galtaro.Data.Dto.Inventory.Enums;

namespace Galtaro.Data.Dto.Inventory;

public class ScanResolutionDto
{
	public ScanResolutionTypeEnum ResolutionType { get; set; }
	public int ProductId { get; set; }
	public string ProductSku { get; set; } = string.Empty;
	public string ProductName { get; set; } = string.Empty;
	public bool IsSerialized { get; set; }
	public string? SerialNumber { get; set; }
	public int SystemInventoryLocationId { get; set; }
	public string? SystemInventoryLocationName { get; set; }
	public string Code { get; set; } = string.Empty;
}
