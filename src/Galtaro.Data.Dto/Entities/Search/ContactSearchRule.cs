using System.Text.RegularExpressions;
using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// Screen 2 (Contact Search) specifics shared by the legacy engine and every EFCore version
/// of it: the value axes derived from a search string (literal normalized value + the
/// wildcard-stripped prefix patterns) and the local result-row predicate. Pure string/regex
/// logic — no EF types.
/// </summary>
public static partial class ContactSearchRule
{
    /// <summary>
    /// Legacy stored-proc normalization — strips everything non-alphanumeric so "555-1212" and
    /// "5551212" hash alike.
    /// </summary>
    public static string Normalize(string value) => NonAlphanumericRegex().Replace(value ?? string.Empty, "");

    /// <summary>
    /// Null or empty input never counts. Any of '*', '%', '_' or '[' does, since once '*' is mapped
    /// all of them act as LIKE metacharacters.
    /// </summary>
    public static bool HasWildcard(string entry) => !string.IsNullOrEmpty(entry) && entry.IndexOfAny(WildcardChars) >= 0;

    // Legacy stored-proc (and Screen-2 match-string) form: the raw '%' prefix,
    // plus a parallel prefix stripped of non-pattern punctuation — see BuildPatterns.
    public static (string Prefix, string? Stripped) BuildPrefixes(string entry)
    {
        // Map the friendly '*' to the SQL '%' metacharacter.
        var prefix = entry?.Replace('*', '%') ?? string.Empty;
        // Strip punctuation - preserve alphanumerics + wildcard metachars so a value like
        // "1234-5678 Main" still yields a clean "12345678Main" for prefix matching. Without this,
        // "-" / "@" / "(" / etc. survive the ESCAPE-backslash-prefix and break `LIKE … 'pat%'`.
        var stripped = NonPatternCharacterRegex().Replace(prefix, "");
        // Stripped is null when no letter or digit remains. Example: "*-*" becomes "%-%" and
        // strips to "%%", so no stripped pattern is produced.
        return (prefix, stripped.Any(char.IsLetterOrDigit) ? stripped : null);
    }

    /// <summary>(raw, stripped) — the raw (legacy stored proc) and storage-form
    /// (match-string) prefix patterns for one @Contact value (see <see cref="BuildPrefixes"/>).</summary>
    public static (string Raw, string? Stripped) BuildPatterns(string entry)
    {
        var (prefix, stripped) = BuildPrefixes(entry);
        // Example: "555-1212" gives Raw "555-1212%" and Stripped "5551212%".
        return (prefix + "%", stripped == null ? null : stripped + "%");
    }

    /// <summary>Common prefix predicate — true when the value starts with the raw prefix or,
    /// when present, the stripped prefix (case-insensitive).</summary>
    public static bool MatchesPrefix(string value, string raw, string? stripped) =>
        !string.IsNullOrEmpty(value)
        && (value.StartsWith(raw, StringComparison.OrdinalIgnoreCase)
            || (stripped != null && value.StartsWith(stripped, StringComparison.OrdinalIgnoreCase)));

    /// <summary>
    /// Matches ASCII letters and digits only, so accented letters are removed as well.
    /// </summary>
    [GeneratedRegex("[^a-zA-Z0-9]")]
    private static partial Regex NonAlphanumericRegex();

    /// <summary>
    /// Same set plus '%', so mapped wildcards survive stripping, while '_' and '[' are removed.
    /// </summary>
    [GeneratedRegex("[^a-zA-Z0-9%]")]
    private static partial Regex NonPatternCharacterRegex();

    /// <summary>
    /// '*' is the friendly form; the others are LIKE metacharacters already in their SQL form.
    /// </summary>
    private static readonly char[] WildcardChars = { '*', '%', '_', '[' };
}
