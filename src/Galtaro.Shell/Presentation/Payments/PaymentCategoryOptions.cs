using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Shell.Presentation.Payments;

/// <summary>
/// Builds the category options shown when classifying a transaction.
/// The "N/A" option has the value 0.
/// </summary>
public static class PaymentCategoryOptions
{
    public const int None = 0;

    /// <summary>
    /// Categories (without "None") sorted by name, with the "N/A" option first.
    /// </summary>
    public static List<KeyValuePair<int, string>> Build(IReadOnlyDictionary<int, string> categories)
    {
        // An incoming key 0 is dropped so "N/A" is the only entry with value 0, even if the source
        // uses 0 for a real name.
        return categories
            .Where(c => c.Key != None)
            .OrderBy(c => c.Value)
            .Prepend(new KeyValuePair<int, string>(None, "N/A"))
            .ToList();
    }
}
