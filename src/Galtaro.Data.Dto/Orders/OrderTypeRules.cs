namespace Galtaro.Data.Dto.Orders;

/// <summary>
/// Naming rules for OrderType behavior flags that live in the database but are
/// enforced here instead of as visible form controls.
///
/// This exists because estimates and quotes need to look placed without
/// actually being placed. A type that should behave like a normal sale just
/// gets a name that doesn't match and the rule stops applying.
/// </summary>
public static class OrderTypeRules
{
    /// <summary>
    /// True when an order type excluded from balance is named as an estimate or
    /// a quote, so it is never posted.
    /// </summary>
    public static bool IsNeverPosted(string? name, bool excludeFromBalance)
    {
        // A blank name, or a type not excluded from balance, always returns false.
        if (!excludeFromBalance || string.IsNullOrWhiteSpace(name))
        {
            return false;
        }

        // Case-insensitive substring match: "Sales Quote" and "ESTIMATES" both count, as does any
        // name containing either word.
        return name.Contains("estimate", StringComparison.OrdinalIgnoreCase) ||
               name.Contains("quote", StringComparison.OrdinalIgnoreCase);
    }
}
