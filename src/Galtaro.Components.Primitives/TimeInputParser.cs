using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Galtaro.Components.Primitives;

/// <summary>
/// Turns free-form text into a <see cref="TimeOnly"/>. A bare hour is that hour, and short
/// digit strings are read as hours and minutes.
/// </summary>
internal static partial class TimeInputParser
{
    // Invariant forms tried before the current culture's parsing.
    private static readonly string[] ExactFormats =
    {
        "h:mm tt", "h:mmtt", "h tt", "htt", "H:mm", "HH:mm", "h:mm", "%h",
    };

    /// <summary>
    /// Returns false with a default result for null, empty or blank input. Tries bare digits, then
    /// the invariant formats, then the current culture, then the A/P pattern; the first match wins.
    /// </summary>
    public static bool TryParse(string input, out TimeOnly result)
    {
        result = default;

        if (string.IsNullOrWhiteSpace(input))
        {
            return false;
        }

        // Upper-casing lets "am", "pm" and a lone "p" meet the "tt" formats and the marker
        // pattern's [AP].
        var text = input.Trim().ToUpperInvariant();

        // Bare digit strings of one to four digits are read as hours, or hours and minutes.
        //   "7" -> 7:00    "12" -> 12:00    "945" -> 9:45    "1300" -> 13:00
        if (text.Length is >= 1 and <= 4 && text.All(char.IsAsciiDigit))
        {
            // A digit string never falls through to the culture parser; "2460" is rejected here
            // instead of being read some other way.
            return TryDigits(text, out result);
        }

        if (TimeOnly.TryParseExact(text, ExactFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
        {
            return true;
        }

        // Anything else is the current culture's job.
        if (TimeOnly.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out result))
        {
            return true;
        }

        // Last, a 12-hour time with an A or P marker that the parsers above turned down.
        var match = MarkerPattern().Match(text);

        if (match.Success)
        {
            // The pattern allows two hour digits, so "0P" and "13P" reach this point; the range
            // check below turns them down.
            var hour = int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture);

            // Minutes come from the colon form ("9:5P" gives 5) or the bare two-digit form ("930P"
            // gives 30); with neither, they are 0.
            var minute = match.Groups[2].Success
                ? match.Groups[2].Value
                : match.Groups[3].Success
                    ? match.Groups[3].Value
                    : null;

            var minutes = minute is null ? 0 : int.Parse(minute, CultureInfo.InvariantCulture);
            var pm = match.Groups[4].Value == "P";

            if (hour is >= 1 and <= 12 && minutes is >= 0 and < 60)
            {
                // Twelve is the edge of the 12-hour clock: 12A is 0:00 and 12P stays 12:00; other
                // P hours gain 12, so 9:30P is 21:30.
                if (hour == 12)
                {
                    hour = pm ? 12 : 0;
                }
                else if (pm)
                {
                    hour += 12;
                }

                result = new TimeOnly(hour, minutes);
                return true;
            }
        }

        result = default;
        return false;
    }

    // 930 is 9:30, 1230 is 12:30, 45 is no time at all.
    private static bool TryDigits(string digits, out TimeOnly result)
    {
        result = default;

        // Cannot overflow: the caller passes at most four ASCII digits.
        var number = int.Parse(digits, CultureInfo.InvariantCulture);

        // One or two digits are a whole hour, so "45" fails the 0–23 check rather than becoming
        // 0:45.
        if (digits.Length <= 2)
        {
            (var hour, var minute) = (number, 0);

            if (hour is >= 0 and <= 23)
            {
                result = new TimeOnly(hour, minute);
                return true;
            }

            return false;
        }

        {
            (var hour, var minute) = (number / 100, number % 100);

            // Three digits split as H:MM and four as HH:MM: "945" is 9:45, "1300" is 13:00, and
            // "975" fails on minute 75.
            if (hour is >= 0 and <= 23 && minute is >= 0 and <= 59)
            {
                result = new TimeOnly(hour, minute);
                return true;
            }

            return false;
        }
    }

    // An hour, optional minutes (with or without a colon), then an A or P marker.
    [GeneratedRegex(@"^([0-9]{1,2})(?::([0-9]{1,2})|([0-9]{2}))?\s*([AP])\.?M?\.?$")]
    private static partial Regex MarkerPattern();
}
