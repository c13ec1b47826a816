namespace Galtaro.Shell.Presentation.Products;

/// <summary>
/// Builds the single display string for a product (selection chips, summary views).
///
/// Shows "SKU – Name" when both are present,
/// but NEVER the same value twice — a number-only item entered as the SKU would otherwise
/// read "16507–16507". Falls back through name → description → #id.
/// </summary>
public static class ProductLabels
{
    public static string Chip(int id, string sku, string name, string description)
    {
        // Trimming first means whitespace-only values count as empty, and " 16507" still matches
        // "16507".
        sku = sku?.Trim();
        name = name?.Trim();

        // Comparison ignores case, so "abc1" and "ABC1" show once, as the SKU's spelling.
        if (!string.IsNullOrEmpty(sku) && !string.IsNullOrEmpty(name))
            return string.Equals(sku, name, StringComparison.CurrentCultureIgnoreCase) ? sku : $"{sku} – {name}";

        if (!string.IsNullOrEmpty(sku)) return sku;
        if (!string.IsNullOrEmpty(name)) return name;
        // Description is only checked for whitespace, not pre-trimmed, since it is used nowhere
        // else.
        if (!string.IsNullOrWhiteSpace(description)) return description.Trim();
        return $"Product #{id}";
    }
}
