/*
 * QuickBooks account classifications, plus separate account-type lists for QuickBooks Online and
 * QuickBooks Desktop. The two type lists share names but not numbers. Each has Unknown at -1,
 * below its first real type.
 */
namespace Galtaro.Data.Dto.Accounting.QuickBooks.Enums
{
    public enum AccountClassificationEnum
    {
        Asset = 0,
        Equity = 1,
        Expense = 2,
        Liability = 3,
        Revenue = 4,
    }

    /// <summary>
    /// The numbers here do not line up with the desktop enum. For example, Bank is 0 here but 2
    /// there.
    /// </summary>
    public enum AccountTypeOnlineEnum
    {
        Unknown = -1,
        Bank = 0,
        AccountsReceivable = 1,
        OtherCurrentAsset = 2,
        FixedAsset = 3,
        OtherAsset = 4,
        AccountsPayable = 5,
        CreditCard = 6,
        OtherCurrentLiability = 7,
        LongTermLiability = 8,
        Equity = 9,
        Income = 10,
        CostofGoodsSold = 11,
        Expense = 12,
        OtherIncome = 13,
        OtherExpense = 14,
        CostOfGoodsSold = 15,
        NonPosting = 16,
    }

    /// <summary>
    /// The types are listed alphabetically. AccountsPayable is 0 here but 5 in the online enum, so
    /// a numeric cast between the two gives the wrong type.
    /// </summary>
    public enum AccountTypeDesktopEnum
    {
        Unknown = -1,
        AccountsPayable = 0,
        AccountsReceivable = 1,
        Bank = 2,
        CostOfGoodsSold = 3,
        CreditCard = 4,
        Equity = 5,
        Expense = 6,
        FixedAsset = 7,
        Income = 8,
        LongTermLiability = 9,
        NonPosting = 10,
        OtherAsset = 11,
        OtherCurrentAsset = 12,
        OtherCurrentLiability = 13,
        OtherExpense = 14,
        OtherIncome = 15,
    }
}
