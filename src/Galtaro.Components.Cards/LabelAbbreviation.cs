namespace Galtaro.Components.Cards;

/// <summary>
/// Shortens a card title for the header, so a long title never pushes the docker
/// columns apart.
///
/// A cut title keeps the configured number of letters and then gets a <c>..</c>
/// suffix, so an abbreviated label is always recognisable as a cut title rather
/// than a complete one. Titles no longer than the limit plus the suffix pass
/// through untouched.
/// </summary>
public static class LabelAbbreviation
{
    /// <summary>The suffix appended when a title is cut (two dots).</summary>
    public const string Suffix = "..";

    /// <summary>
    /// Returns <paramref name="text"/> shortened to <paramref name="maxLetters"/>
    /// letters, with <see cref="Suffix"/> appended when it was actually cut. A
    /// non-positive limit yields nothing usable, so the title is dropped entirely
    /// rather than showing a bare suffix.
    /// </summary>
    public static string Abbreviate(string? text, int maxLetters)
    {
        // A null title, an empty title and a non-positive limit all return an empty string.
        if (string.IsNullOrEmpty(text) || maxLetters <= 0)
        {
            return string.Empty;
        }

        // Titles up to the limit plus two characters pass unchanged, since cutting them would not
        // make them shorter, e.g. with limit 5 "Status!" stays while "Statuses" becomes "Statu..".
        if (text.Length <= maxLetters + Suffix.Length)
        {
            return text;
        }

        // Whitespace at the cut is dropped so the suffix follows the last letter.
        return string.Concat(text.AsSpan(0, maxLetters).TrimEnd(), Suffix);
    }
}
