namespace Galtaro.Data.Helpers.Tenants;

/// <summary>
/// Validation for a custom tenant name (comparative scheme).
/// Pure and client-runnable so the sitemgmt UI can give instant feedback; the
/// server re-validates and adds the only check that needs IO — uniqueness.
/// </summary>
/// <remarks>
/// The maximum matches the tenant-key column exactly, so a valid name is
/// storable by construction.
///
/// Rules: ASCII letter first; then ASCII letters/digits only; 3..50 chars;
/// reserved operational names refused, so a custom name cannot collide with
/// operational names.
/// </remarks>
public static class TenantKeyRules
{
    /// <summary>
    /// Shortest accepted custom name.
    /// </summary>
    public const int CustomNameMinLength = 3;

    /// <summary>
    /// Longest accepted custom name — equal to the tenant-key column.
    /// </summary>
    public const int CustomNameMaxLength = 50;

    /// <summary>
    /// Checks a candidate custom name.
    /// </summary>
    /// <param name="name">The candidate.</param>
    /// <returns>
    /// Null when valid (storage correctness only — uniqueness is the server's
    /// job); otherwise an operator-facing reason.
    /// </returns>
    public static string? ValidateCustomName(string? name)
    {
        // Surrounding whitespace is dropped before every check, so "  abc " passes as "abc"; null
        // and whitespace-only input fail the length rule.
        var value = name?.Trim() ?? string.Empty;
        if (value.Length is < CustomNameMinLength or > CustomNameMaxLength)
        {
            return $"Use {CustomNameMinLength} to {CustomNameMaxLength} characters.";
        }

        // Length is at least 3 here, so indexing the first character is in range.
        if (!IsAsciiLetter(value[0]))
        {
            return "Start with a letter.";
        }

        // The first character is checked again here; it already passed as a letter, so only later
        // characters can fail.
        foreach (var letter in value)
        {
            if (!IsAsciiLetter(letter) && !char.IsAsciiDigit(letter))
            {
                return "Use letters and digits only (no spaces, punctuation or accents).";
            }
        }

        // Reserved names are matched case-insensitively, so "Admin" and "ADMIN" are refused too.
        if (ReservedNames.Contains(value))
        {
            return $"'{value}' is reserved.";
        }

        // Runs after the letters-and-digits check, so only the 32-digit unhyphenated form can
        // still reach it; the parse refuses a name that would pass for a generated GUID key.
        if (Guid.TryParse(value, out _))
        {
            return "That looks like a GUID; choose a name.";
        }

        return null;
    }

    // ASCII-only: platform-localized letter rules (accents, non-Latin
    // scripts) are exactly what this scheme refuses.
    private static bool IsAsciiLetter(char c) => char.IsAsciiLetter(c);

    /// <summary>
    /// Names that read as operational endpoints/brands (case-insensitive).
    /// </summary>
    public static readonly IReadOnlySet<string> ReservedNames =
        new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "admin", "administrator", "api", "apiuno", "app",
            "help", "login", "mail", "root", "status",
            "support", "system", "www", "galtaro"
        };
}
