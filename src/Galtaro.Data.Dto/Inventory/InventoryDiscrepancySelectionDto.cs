/*
 * Picks out one discrepancy row by its bucket, product and optional serial number.
 */
using Galtaro.Data.Dto.Inventory.Enums;

namespace Galtaro.Data.Dto.Inventory;

public class InventoryDiscrepancySelectionDto
{
    public InventoryDiscrepancyBucketEnum Bucket { get; set; }

    public int ProductId { get; set; }

    public string? SerialNumber { get; set; }
}
