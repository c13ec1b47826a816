/*
 * The kinds of QuickBooks request the integration makes, and the item fields it can update.
 */
namespace Galtaro.Data.Dto.Accounting.QuickBooks.Enums
{
    /// <summary>
    /// The zero value, and so the default, is GetAccounts. Unknown is 10.
    /// </summary>
    public enum ItemTypeEnum
    {
        GetAccounts = 0,
        Item = 1,
        TaxAuthority = 2,
        TaxCode = 3,
        Vendor = 4,
        Customer = 5,
        Bill = 6,
        Invoice = 7,
        CreditMemo = 8,
        Payment = 9,
        Unknown = 10
    }

    public enum UpdateFieldEnum
    {
        SendToAccounting = 0,
        IncomeAccount = 1,
        CogsAccount = 2,
        AssetAccount = 3,
    }
}
