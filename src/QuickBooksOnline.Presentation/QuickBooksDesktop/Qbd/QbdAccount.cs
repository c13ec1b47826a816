/*
 * Holds one chart-of-accounts entry and turns an account-type enum name into readable text by
 * dropping a leading "at" and spacing camel case.
 */
using System.Text.RegularExpressions;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>One account from the Desktop chart of accounts.</summary>
public sealed record QbdAccount(string FullName, string AccountType)
{
    internal static string TypeName(string enumName)
    {
        // The prefix check is case-sensitive, so "atBank" becomes "Bank".
        string name = enumName.StartsWith("at", StringComparison.Ordinal) ? enumName[2..] : enumName;
        // The regex spaces each lower-to-upper boundary, so "AccountsReceivable" becomes "Accounts
        // Receivable"; Cost of Goods Sold is mapped explicitly to get a lowercase "of".
        return name switch
        {
            "CostOfGoodsSold" => "Cost of Goods Sold",
            _ => Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ")
        };
    }
}
