using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Galtaro.Components.Primitives;

/// <summary>
/// Reads a date out of free typed text so a user can take the keyboard path a calendar grid denies them. Digits are read in the
/// order the culture writes its short date: a bare run of four, six or eight digits, or two or three digit groups separated by
/// spaces, slashes, dashes, dots or commas. Anything else is left to <see cref="System.DateTime"/> parsing in the same culture.
/// </summary>
internal static partial class DateInputParser
{
    // Two or three digit groups joined by separators.
    [GeneratedRegex("^\\d+(?:[\\s/\\-.,]+\\d+){1,2}$")]
    private static partial Regex NumberGroups();

    [GeneratedRegex("[\\s/\\-.,]+")]
    private static partial Regex Separators();

    /// <summary>Dissects <paramref name="input"/> against the order <paramref name="culture"/> writes its dates in.</summary>
    /// <param name="input">Raw field text.</param>
    /// <param name="today">The date a <c>t</c> or <c>today</c> entry resolves to; its year fills in a missing year.</param>
    /// <param name="culture">The culture whose short date pattern gives the order of the fields.</param>
    /// <param name="result">The resolved date, default on failure.</param>
    /// <returns>Whether <paramref name="input"/> named a real day.</returns>
    public static bool TryParse(string input, DateOnly today, CultureInfo culture, out DateOnly result)
    {
        result = default;
        // Null, empty and whitespace-only input never parse.
        if (string.IsNullOrWhiteSpace(input))
        {
            return false;
        }

        var text = input.Trim();

        if (text.Equals("t", StringComparison.OrdinalIgnoreCase)
            || text.Equals("today", StringComparison.OrdinalIgnoreCase))
        {
            result = today;
            return true;
        }

        var order = FieldOrder(culture);
        // A string of digits only is split by width and never reaches the separator or culture
        // paths.
        if (text.All(char.IsAsciiDigit))
        {
            return TryDigits(text, order, today, culture, out result);
        }

        if (NumberGroups().IsMatch(text))
        {
            return TryGroups(Separators().Split(text), order, today, culture, out result);
        }

        // NoCurrentDateDefault leaves a time-only entry on year 1, and the year check turns that
        // away rather than taking it as a date.
        if (DateTime.TryParse(
                text,
                culture,
                DateTimeStyles.AllowLeadingWhite | DateTimeStyles.AllowTrailingWhite | DateTimeStyles.AllowInnerWhite | DateTimeStyles.NoCurrentDateDefault,
                out var parsed)
            && parsed.Year > 1)
        {
            result = DateOnly.FromDateTime(parsed);
            return true;
        }

        return false;
    }

    /// <summary>The placeholder rendered while the field sits empty, derived from the same order <see cref="TryParse"/> reads.</summary>
    /// <param name="culture">The culture whose short date pattern gives the order of the fields.</param>
    public static string Hint(CultureInfo culture) => string.Join(
        culture.DateTimeFormat.DateSeparator,
        FieldOrder(culture).Select(field => (field switch
        {
            Field.Month => "mm",
            Field.Day => "dd",
            _ => "yyyy",
        })));

    /// <summary>Writes <paramref name="date"/> in the culture's short date pattern.</summary>
    public static string Format(DateOnly date, CultureInfo culture) => date.ToString(culture.DateTimeFormat.ShortDatePattern, culture);

    // A pattern that lacks any of month, day or year falls back to month, day, year.
    private static Field[] FieldOrder(CultureInfo culture)
    {
        var pattern = culture.DateTimeFormat.ShortDatePattern;
        var marked = new[]
        {
            (Field.Month, pattern.IndexOf('M')),
            (Field.Day, pattern.IndexOf('d')),
            (Field.Year, pattern.IndexOf('y')),
        };
        // For "dd.MM.yyyy" the indexes are 3, 0 and 6, giving day, month, year.
        return marked.Any(tuple => tuple.Item2 < 0) ? [Field.Month, Field.Day, Field.Year] : [.. marked.OrderBy(tuple => tuple.Item2).Select(tuple => tuple.Item1)];
    }

    // Four digits give month and day; six or eight digits give all three fields, the year taking two or four of them.
    private static bool TryDigits(string digits, Field[] order, DateOnly today, CultureInfo culture, out DateOnly result)
    {
        result = default;
        switch (digits.Length)
        {
            case 4:
                // Four digits carry no year, so the year is dropped from the order and stays
                // today's year in TryBuild.
                var rest = order.Where(field => field != Field.Year).ToArray();
                return (TryBuild(rest, [digits[..2], digits[2..]], today, culture, out result));

            case 6 or 8:
                // For a month, day, year order "0315" gives month 03 and day 15; "031524" reads
                // 03, 15, 24 and "03152024" reads 03, 15, 2024.
                var yearWidth = digits.Length == 6 ? 2 : 4;
                var parts = new string[3];
                var cursor = 0;
                for (var index = 0; index < 3; index++)
                {
                    // Each field takes two digits except the year, so the widths always add up to
                    // the input length and Substring stays in range.
                    var width = order[index] == Field.Year ? yearWidth : 2;
                    parts[index] = digits.Substring(cursor, width);
                    cursor += width;
                }

                return TryBuild(order, parts, today, culture, out result);
            default:
                return false;
        }
    }

    // Two groups give month and day, three give the full date.
    private static bool TryGroups(string[] parts, Field[] order, DateOnly today, CultureInfo culture, out DateOnly result)
    {
        result = default;
        return parts.Length switch
        {
            2 => TryBuild(order.Where(field => field != Field.Year).ToArray(), parts, today, culture, out result),
            3 => TryBuild(order, parts, today, culture, out result),
            _ => false,
        };
    }

    private static bool TryBuild(Field[] fields, string[] parts, DateOnly today, CultureInfo culture, out DateOnly result)
    {
        result = default;
        var month = 0;
        var day = 0;
        var year = today.Year;
        for (var index = 0; index < fields.Length; index++)
        {
            var part = parts[index];
            // Four is the widest part any field takes, which also keeps int.TryParse from overflowing
            // on long digit runs.
            if (part.Length == 0 || part.Length > 4)
            {
                return false;
            }

            if (!int.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value))
            {
                return false;
            }
            switch (fields[index])
            {
                case Field.Month:
                    if (part.Length > 2)
                    {
                        return false;
                    }
                    month = value;
                    break;
                case Field.Day:
                    if (part.Length > 2)
                    {
                        return false;
                    }
                    day = value;
                    break;
                // A three-digit year is refused because it cannot be told whether it is short or
                // full.
                case Field.Year when part.Length == 3:
                    return false;
                case Field.Year:

                    // A two-digit year is expanded by the culture's calendar; four digits are taken as they stand.
                    year = part.Length <= 2 ? culture.Calendar.ToFourDigitYear(value) : value;
                    break;
            }
        }

        // Months and days left at zero by a missing field fail here, as does a year outside the
        // range DateOnly accepts.
        if (year < 1 || year > 9999 || month < 1 || month > 12)
        {
            return false;
        }

        // DaysInMonth sets the upper bound of the day, so 29 February is taken only in a leap
        // year.
        if (day < 1 || day > DateTime.DaysInMonth(year, month))
        {
            return false;
        }

        result = new DateOnly(year, month, day);
        return true;
    }

    private enum Field
    {
        Month,
        Day,
        Year,
    }
}
