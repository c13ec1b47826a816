/*
 * One discrepancy row for a product, with an optional serial number. It compares the system,
 * expected and scanned quantities and carries the delta between them. It also gives the product's
 * system location and whether, and on which unposted order, the product is held.
 */
using Galtaro.Data.Dto.Inventory.Enums;

namespace Galtaro.Data.Dto.Inventory;

public class InventoryDiscrepancyDto
{
    public InventoryDiscrepancyBucketEnum Bucket { get; set; }

    public int ProductId { get; set; }

    public bool IsSerialized { get; set; }

    public string ProductSku { get; set; } = string.Empty;

    public string ProductName { get; set; } = string.Empty;

    public string? SerialNumber { get; set; }

    public decimal SystemQuantity { get; set; }

    public decimal ExpectedQuantity { get; set; }

    public decimal ScannedQuantity { get; set; }

    public decimal QuantityDelta { get; set; }

    public int SystemInventoryLocationId { get; set; }

    public string? SystemInventoryLocationName { get; set; }

    public bool OnUnpostedOrder { get; set; }

    public string? UnpostedOrderInfo { get; set; }
}
