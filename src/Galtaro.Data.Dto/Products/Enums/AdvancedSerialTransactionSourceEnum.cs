namespace Galtaro.Data.Dto.Products.Enums;

/// <summary>
/// What produced a serial number transaction.
/// </summary>
public enum AdvancedSerialTransactionSourceEnum
{
    InventoryMove,
    Sale,
    Return,
    Override,
    PurchaseOrderReceipt,
}
