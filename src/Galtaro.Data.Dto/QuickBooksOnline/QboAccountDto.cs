namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>Summary of a QuickBooks account.</summary>
public record QboAccountDto(
    string Id,
    string Name,
    string FullyQualifiedName,
    string AccountType,
    string? AccountSubType,
    bool Active);

/// <summary>Classifies QuickBooks accounts.</summary>
public static class QboItemAccountRules
{
    // The other-current-asset type is accepted with or without spacing.
    private const string OtherCurrentAssetSpaced = "Other Current Asset";
    private const string OtherCurrentAssetPacked = "OtherCurrentAsset";

    /// <summary>The QuickBooks account sub type that marks a current-asset account as Inventory.</summary>
    public const string InventorySubType = "Inventory";

    /// <summary>
    /// True for an active QuickBooks other-current-asset account used to store inventory.
    /// QuickBooks labels the type of an Inventory asset account as <c>Other Current Asset</c>
    /// with the <c>Inventory</c> sub type. When the sub type is absent it is treated as acceptable.
    /// </summary>
    public static bool IsInventoryAsset(QboAccountDto account)
    {
        // Inactive accounts never qualify, whatever their type.
        if (!account.Active)
        {
            return false;
        }

        // The type match is exact and case-sensitive, unlike the sub type check below.
        if (account.AccountType is not (OtherCurrentAssetSpaced or OtherCurrentAssetPacked))
        {
            return false;
        }

        // A null sub type passes, but an empty string or any other sub type fails.
        return account.AccountSubType is null
               || string.Equals(account.AccountSubType, InventorySubType, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// True for an active QuickBooks account suitable as a purchase account
    /// — an expense or cost of goods sold account.
    /// </summary>
    public static bool IsPurchaseAccount(QboAccountDto account)
    {
        if (!account.Active)
        {
            return false;
        }

        // Exact, case-sensitive match on spaced and unspaced forms; Other Expense also counts as a
        // purchase account.
        return account.AccountType is "Expense" or "Other Expense" or "OtherExpense"
            or "Cost of Goods Sold" or "CostOfGoodsSold";
    }
}
