/*
 * Groups discrepancy rows under one bucket, with a display name and summary figures: row count,
 * net quantity and how many rows sit on unposted orders.
 */
using Galtaro.Data.Dto.Inventory.Enums;

namespace Galtaro.Data.Dto.Inventory;

public class InventoryDiscrepancyBucketDto
{
    public InventoryDiscrepancyBucketEnum Bucket { get; set; }

    public string DisplayName { get; set; } = string.Empty;

    public int Count { get; set; }

    public decimal NetQuantity { get; set; }

    public int UnpostedOrderCount { get; set; }

    public List<InventoryDiscrepancyDto> Rows { get; set; } = [];
}
