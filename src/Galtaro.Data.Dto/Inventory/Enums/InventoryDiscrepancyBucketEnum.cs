namespace Galtaro.Data.Dto.Inventory.Enums;

/// <summary>
/// The discrepancy bucket of a physical inventory line.
/// </summary>
public enum InventoryDiscrepancyBucketEnum
{
    None,
}
