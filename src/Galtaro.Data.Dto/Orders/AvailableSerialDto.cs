namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// A single serial number that is physically on hand (InventoryTransaction.Quantity = 1)
/// and has not yet been SOLD (latest SOLD transaction is negative).
/// Used by the Outgoing line-item editor's serial picker to populate its dropdown.
/// </summary>
public class AvailableSerialDto
{
    public string SerialNumber { get; set; } = string.Empty;
    /// <summary>
    /// The location id and name travel together, so the picker needs no second lookup.
    /// </summary>
    public int InventoryLocationId { get; set; }
    public string InventoryLocationName { get; set; } = string.Empty;
}
