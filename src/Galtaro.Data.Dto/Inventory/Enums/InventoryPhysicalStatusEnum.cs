namespace Galtaro.Data.Dto.Inventory.Enums;

/// <summary>
/// State of a physical inventory session.
/// </summary>
public enum InventoryPhysicalStatusEnum
{
}
