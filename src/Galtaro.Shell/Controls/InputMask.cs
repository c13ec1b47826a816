/*
 * Formats typed input against a mask where each '#' is a digit slot and every other character is
 * copied as is. Both formatters count the slots, keep at most that many digits from the input,
 * then walk the mask. A mask with no '#' returns the input unchanged.
 */
using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Controls;

public static class InputMask
{
    public static bool HasMask(string mask) => !string.IsNullOrWhiteSpace(mask) && mask.IndexOf('#') >= 0;

    public static int PlaceholderCount(string mask)
    {
        if (string.IsNullOrEmpty(mask))
            return 0;
        var count = 0;
        foreach (var ch in mask)
            if (ch == '#')
                count++;
        return count;
    }

    public static string ExtractDigits(string raw, int max)
    {
        if (string.IsNullOrEmpty(raw) || max <= 0)
            return string.Empty;
        var sb = new StringBuilder(Math.Min(raw.Length, max));
        foreach (var ch in raw)
        {
            // char.IsDigit accepts any Unicode decimal digit, not only ASCII 0-9. Other characters
            // are skipped, and collection stops once max digits are kept.
            if (!char.IsDigit(ch))
                continue;
            sb.Append(ch);
            if (sb.Length >= max)
                break;
        }

        return sb.ToString();
    }

    public static string Format(string? raw, string mask)
    {
        raw ??= string.Empty;
        if (!HasMask(mask))
            return raw;
        var digits = ExtractDigits(raw, PlaceholderCount(mask));
        if (digits.Length == 0)
            return string.Empty;

        var sb = new StringBuilder(mask.Length);
        var idx = 0;
        foreach (var ch in mask)
        {
            if (ch == '#')
            {
                if (idx >= digits.Length)
                    break;
                sb.Append(digits[idx++]);
            }
            else
            {
                // Literals are written only while digits remain, so trailing separators are
                // dropped: mask "(###) ###" with input "12" gives "(12".
                if (idx >= digits.Length)
                    break;
                sb.Append(ch);
            }
        }

        return sb.ToString();
    }

    public static string FormatTemplate(string? raw, string mask, char placeholder)
    {
        if (!HasMask(mask))
            return raw ?? string.Empty;
        var digits = ExtractDigits(raw ?? string.Empty, PlaceholderCount(mask));

        var sb = new StringBuilder(mask.Length);
        var idx = 0;
        foreach (var ch in mask)
        {
            // Unlike Format, the output always has the mask's full length, and unfilled slots show
            // the placeholder character.
            if (ch == '#')
                sb.Append(idx < digits.Length ? digits[idx++] : placeholder);
            else
                sb.Append(ch);
        }

        return sb.ToString();
    }
}
