using Galtaro.Data.Helpers.Extensions;

namespace Galtaro.Common.Payments;

/// <summary>
/// A calendar month and year, used for credit card expirations. The processor
/// expects the two as a single MMyy token.
/// </summary>
public struct MonthYear
{
    /// <summary>The month, 1 through 12.</summary>
    public int Month { get; }

    /// <summary>The year, e.g. 2026.</summary>
    public int Year { get; }

    public MonthYear(int month, int year)
    {
        if (month < 1 || month > 12)
        {
            throw new ArgumentOutOfRangeException(nameof(month));
        }

        if (year < 1)
        {
            throw new ArgumentOutOfRangeException(nameof(year));
        }

        Month = month;
        Year = year;
    }

    /// <summary>
    /// Only month and year are kept; the day and the time of day are dropped.
    /// </summary>
    public static implicit operator MonthYear(DateTime date)
    {
        return new MonthYear(date.Month, date.Year);
    }

    /// <summary>
    /// The 4-digit MMyy token the processor expects.
    /// </summary>
    public string ToMMYY()
    {
        return $"{Month:00}{Year.ToString().Right(2)}";
    }

    /// <summary>
    /// Tries to parse an expiration from the supported token shapes: `Myy`,
    /// `MMyy`, `Myyyy`, or `MMyyyy` (two-digit years are taken as 20yy).
    /// Non-digit characters are ignored. Fails for an invalid month, year, or
    /// unsupported shape.
    /// </summary>
    public static bool TryParse(string data, out MonthYear parsed)
    {
        MonthYear? result = TryParse(data);
        if (result == null)
        {
            // On failure parsed is default, with Month 0 and Year 0, which the constructor would
            // reject; callers must check the return value.
            parsed = default;
            return false;
        }

        parsed = result.Value;
        return true;
    }

    /// <inheritdoc cref="TryParse(string, out MonthYear)"/>
    public static MonthYear? TryParse(string data)
    {
        if (string.IsNullOrWhiteSpace(data))
        {
            return null;
        }

        var stripped = data.StripNonDigit();
        int month;
        int year;
        // Length alone picks the shape, so four digits are always MMyy: "1226" is December 2026,
        // never January 2226.
        switch (stripped.Length)
        {
            case 3: // Myy
                // A single leading digit is the month: "125" is January 2025.
                month = stripped[0] - '0';
                year = 2000 + int.Parse(stripped.Substring(1, 2));
                break;
            case 4: // MMyy
                month = int.Parse(stripped.Substring(0, 2));
                year = 2000 + int.Parse(stripped.Substring(2, 2));
                break;
            case 5: // Myyyy
                // "12026" is January 2026.
                month = stripped[0] - '0';
                year = int.Parse(stripped.Substring(1, 4));
                break;
            case 6: // MMyyyy
                month = int.Parse(stripped.Substring(0, 2));
                year = int.Parse(stripped.Substring(2, 4));
                break;
            default:
                return null;
        }

        // Checked before construction so that a month such as 00 or 13 makes TryParse return null
        // instead of throwing.
        if (month < 1 || month > 12 || year < 1)
        {
            return null;
        }

        return new MonthYear(month, year);
    }

    /// <summary>Parse an expiration from the supported token shapes; see TryParse for the accepted forms.</summary>
    /// <exception cref="FormatException">The value is null, empty, whitespace, or has an unsupported shape.</exception>
    public static MonthYear Parse(string data)
    {
        MonthYear? result = TryParse(data);
        if (result == null)
        {
            throw new FormatException();
        }

        return result.Value;
    }
}
