/*
 * Turns free-form phone input into digit strings, a ten-digit (###) ###-#### display form, E.164
 * strings, and lists of alternate spellings for lookups. FormatE164ForDisplay and the two
 * candidate builders rely on NormalizePhone for digit extraction and on ToE164 for the "+" form. A
 * leading country code is removed only when more than ten digits remain.
 */
using System.Text.RegularExpressions;

namespace Galtaro.Common;

/// <summary>
/// Phone-number handling shared across the Common package.
///
/// Legacy formatting keeps <c>(###) ###-####</c>; the canonical form is E.164.
/// </summary>
public static class ContactHelpers
{
    public static string FormatPhoneNumber(string value)
    {
        // Removing every non-digit lets "555.123.4567" and "(555) 123-4567" both reduce to
        // "5551234567".
        string digits = Regex.Replace(value, "[^\\d]", "");
        if (digits.Length == 10)
        {
            // The custom numeric format places the ten digits into the pattern, so "5551234567"
            // becomes "(555) 123-4567".
            return string.Format("{0:(###) ###-####}", long.Parse(digits));
        }

        // Any other digit count comes back exactly as passed in, punctuation included.
        return value;
    }

    public static string NormalizePhone(string phone) =>
        new string(phone.Where(char.IsDigit).ToArray());

    /// <summary>
    /// Formats North American values for display. A
    /// malformed value is preserved rather than guessed.
    /// </summary>
    public static string FormatE164ForDisplay(string value)
    {
        if (string.IsNullOrWhiteSpace(value)) return string.Empty;
        string digits = NormalizePhone(value);
        // An 11-digit number with a leading 1 loses it, so "+1 555 123 4567" becomes "5551234567"
        // and then "(555) 123-4567".
        if (digits.Length == 11 && digits[0] == '1') digits = digits.Substring(1);
        return digits.Length == 10 ? FormatPhoneNumber(digits) : value;
    }

    public static string ToE164(string phone, string countryCode)
    {
        if (string.IsNullOrWhiteSpace(phone)) return string.Empty;
        string digits = NormalizePhone(phone);
        if (digits.Length == 0) return string.Empty;
        countryCode = NormalizePhone(countryCode ?? string.Empty);
        // With no country code, the digits are prefixed with "+" as they are.
        if (countryCode.Length == 0) return "+" + digits;
        // A ten-digit number with code 1 gets it prepended: "5551234567" becomes "+15551234567".
        if (digits.Length == 10 && countryCode == "1") return "+" + countryCode + digits;
        // At any length, digits that already begin with the code are not prefixed again:
        // "447911123456" with "44" gives "+447911123456".
        if (digits.StartsWith(countryCode, StringComparison.Ordinal)) return "+" + digits;
        return "+" + countryCode + digits;
    }

    /// <summary>
    /// Returns the equivalent E.164 and digit-only spellings of a phone number.
    /// </summary>
    public static IReadOnlyList<string> E164MatchCandidates(string phone, string countryCode)
    {
        string digits = NormalizePhone(phone ?? string.Empty);
        if (digits.Length == 0) return Array.Empty<string>();

        string country = NormalizePhone(countryCode ?? string.Empty);
        string national = digits;
        // Requiring more than ten digits keeps a ten-digit national number that happens to begin
        // with the code's digits intact.
        if (country.Length > 0 && digits.Length > 10 && digits.StartsWith(country, StringComparison.Ordinal))
        {
            national = digits.Substring(country.Length);
        }

        // "+1 (555) 123-4567" with "1" yields "+15551234567", "+5551234567", "15551234567" and
        // "5551234567". Bare "+" entries are dropped, and exact repeats are removed.
        return new[] { ToE164(digits, country), "+" + national, digits, national }
            .Where(c => !string.IsNullOrWhiteSpace(c) && c != "+")
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();
    }
    public static IReadOnlyList<string> PhoneMatchCandidates(string phone, string countryCode)
    {
        string digits = NormalizePhone(phone ?? string.Empty);
        if (digits.Length == 0) return Array.Empty<string>();

        string country = NormalizePhone(countryCode ?? string.Empty);
        string national = digits;
        if (country.Length > 0 && digits.Length > 10 && digits.StartsWith(country, StringComparison.Ordinal))
            national = digits.Substring(country.Length);

        // The raw input is kept as typed, so a stored value that matches it verbatim is still
        // found.
        var values = new List<string> { phone ?? string.Empty, digits, national, ToE164(digits, country) };
        // Only a ten-digit national number gets the five punctuated 3-3-4 layouts below.
        if (national.Length == 10)
        {
            string area = national.Substring(0, 3);
            string exchange = national.Substring(3, 3);
            string local = national.Substring(6);
            values.Add($"({area}) {exchange}-{local}");
            values.Add($"{area}-{exchange}-{local}");
            values.Add($"{area}.{exchange}.{local}");
            values.Add($"{area} {exchange} {local}");
            values.Add($"({area}){exchange}-{local}");
        }
        return values.Where(v => !string.IsNullOrWhiteSpace(v)).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
    }
}
