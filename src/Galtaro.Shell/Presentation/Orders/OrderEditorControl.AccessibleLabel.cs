namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// Operator view of a sales order: header strip, tabbed primary surface
/// (Notes / Items / Shipping Address / Commissions / Payments) and totals
/// footer.
/// </summary>
public sealed partial class OrderEditorControl
{
    /// <summary>
    /// Picks the accessible label for a UI element: <paramref name="name"/>
    /// when it has text, otherwise <paramref name="prompt"/>.
    /// </summary>
    internal static string AccessibleLabel(string name, string prompt)
    {
        // Whitespace-only names count as empty, so a name of just spaces falls back to the prompt
        // rather than giving an unreadable label.
        if (!string.IsNullOrWhiteSpace(name))
        {
            return name;
        }
        // The prompt is returned unchecked, so it may itself be null or blank.
        return prompt;
    }
}
