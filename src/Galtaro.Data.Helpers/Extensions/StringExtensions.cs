namespace Galtaro.Data.Helpers.Extensions;

/// <summary>
/// String helpers shared by the DTOs and the tenant key schemes.
/// </summary>
public static class StringExtensions
{
    /// <summary>
    /// Keeps only ASCII letters and digits, so the result is a directory-safe name.
    /// </summary>
    public static string StripNonAlpha(this string value)
        => new(value.Where(char.IsAsciiLetterOrDigit).ToArray());

    /// <summary>
    /// True for null, empty, or only white space.
    /// </summary>
    public static bool IsNullOrEmptyOrBlank(this string? value) => string.IsNullOrWhiteSpace(value);

    /// <summary>
    /// Keeps only the digits 0-9, for example "12/26" gives "1226".
    /// </summary>
    public static string StripNonDigit(this string value)
        => new(value.Where(char.IsAsciiDigit).ToArray());

    /// <summary>
    /// The last <paramref name="length"/> characters, or the whole string when it is shorter.
    /// </summary>
    public static string Right(this string value, int length)
        => value.Length <= length ? value : value[^length..];
}
