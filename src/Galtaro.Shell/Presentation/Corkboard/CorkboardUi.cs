/*
 * Computes the corkboard's colors, due-date states and labels, seeded per-id tilt and shadow
 * values, and checklist-line edits, all as stateless static helpers. The named colors are parsed
 * from hex strings through Hex and TryHex when the class initializes, and CardColor goes through
 * the same parser for a card's own color. DueState feeds PinColor. Unit is the one noise source
 * behind CaptionTilt, Tilt, Curl and ShadowOffset; each of these passes a different salt to Unit,
 * so one id yields separate values. ToggleChecklistLine depends on TryParseChecklist to find the
 * marker and the label it rewrites.
 */
using System.Globalization;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Corkboard;
using Color = Windows.UI.Color;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>Palette, state, and geometry helpers for the corkboard's XAML-authored presentation.</summary>
public static class CorkboardUi
{
    /// <summary>
    /// Card size bounds; the manual maxima are larger than the automatic ones on both axes.
    /// </summary>
    public const double MinCardWidth = 172;
    public const double MaxAutoCardWidth = 344;
    public const double MinCardHeight = 150;
    public const double MaxAutoCardHeight = 310;
    public const double MaxManualCardWidth = 460;
    public const double MaxManualCardHeight = 560;
    public const double NarrowThreshold = 640;
    public const double DragThreshold = 5;

    public static readonly Color NoteYellow = Hex("#FFF3A3");

    public static readonly Color PolaroidWhite = Hex("#FCFCF9");
    public static readonly Color BallpointBlue = Hex("#1D3E9E");

    public static readonly Color EntityOrange = Hex("#FFD0A1");

    public static readonly Color OrderGreen = Hex("#CDEDB5");

    public static readonly Color EventBlue = Hex("#BFE0F8");

    public static readonly Color MessageLavender = Hex("#DDD0F6");

    public static readonly Color SystemWhite = Hex("#F4F7FB");

    // Lined cards: white index card stock with red and blue rules.
    public static readonly Color IndexCardWhite = Hex("#FFFFFD");
    public static readonly Color IndexCardRedRule = Hex("#E57373");
    public static readonly Color IndexCardBlueRule = Hex("#B9D3EE");

    public static readonly Color SmileyYellow = Hex("#F5C518");

    // Seven-swatch note palette, in display order.
    public static readonly IReadOnlyList<(string Name, string Hex)> Palette =
    [
        ("Yellow", "#FFF3A3"),
        ("Orange", "#FFD0A1"),
        ("Green", "#CDEDB5"),
        ("Blue", "#BFE0F8"),
        ("Lavender", "#DDD0F6"),
        ("Pink", "#F9C5D5"),
        ("White", "#F4F7FB"),
    ];

    public static readonly Color PinRed = Hex("#D13438");

    public static readonly Color PinAmber = Hex("#E8A317");

    public static readonly Color PinGreen = Hex("#2E9E4F");

    public static readonly Color PinSilver = Hex("#B9C0C8");

    public static readonly Color InkGraphite = Hex("#2E2E2E");

    public static readonly Color InkBlue = Hex("#1F4FB5");

    public static readonly Color InkPipelineGreen = Hex("#1E7B3C");

    public static readonly Color InkGaltaroBlue = Hex("#0F6CBD");

    public static readonly Color Cork = Hex("#C49A6C");

    public static readonly Color CorkText = Hex("#4A3019");

    /// <summary>
    /// Per-id resting tilt for a participant's caption block, in [-2.0, 2.0] degrees, using a
    /// different salt than the card tilt so a caption never shares a card's tilt angle.
    /// </summary>
    public static double CaptionTilt(int id)
    {
        // Unit lies in [0, 1], so centring it on zero and scaling by 4 gives the range [-2, 2].
        return (Unit(id, 7) - 0.5) * 4.0;
    }

    public static bool IsPhoto(CorkboardCardKindEnum kind)
    {
        return kind is CorkboardCardKindEnum.Photo or CorkboardCardKindEnum.PhotoStack;
    }

    public static Color KindColor(CorkboardCardKindEnum kind)
    {
        // Any kind not listed here, PhotoStack included, falls through to NoteYellow.
        return kind switch
        {
            CorkboardCardKindEnum.Entity => EntityOrange,
            CorkboardCardKindEnum.Order => OrderGreen,
            CorkboardCardKindEnum.Event => EventBlue,
            CorkboardCardKindEnum.Message => MessageLavender,
            CorkboardCardKindEnum.System => SystemWhite,
            CorkboardCardKindEnum.Lined => IndexCardWhite,
            CorkboardCardKindEnum.Photo => PolaroidWhite,
            _ => NoteYellow,
        };
    }

    /// <summary>The card's own stock color when it carries one, otherwise the kind default.</summary>
    public static Color CardColor(CorkboardCardDto card)
    {
        // A null, blank or badly formed card color makes TryHex fail, so the kind default is used.
        return TryHex(card.Color, out Color color) ? color : KindColor(card.Kind);
    }

    public static Color PinColor(CorkboardDueState state)
    {
        return state switch
        {
            CorkboardDueState.Overdue => PinRed,
            CorkboardDueState.DueSoon => PinAmber,
            CorkboardDueState.Done => PinGreen,
            _ => PinSilver,
        };
    }

    /// <summary>Due window classification; done cards read as <see cref="CorkboardDueState.Done"/> regardless of date.</summary>
    public static CorkboardDueState DueState(CorkboardCardDto card)
    {
        if (card.DoneTime.HasValue)
        {
            return CorkboardDueState.Done;
        }

        if (!card.DueDate.HasValue)
        {
            return CorkboardDueState.None;
        }

        DateTime due = card.DueDate.Value;
        DateTime today = DateTime.Today;
        // Only the date parts are compared, so a due time earlier today still counts as DueSoon
        // rather than Overdue.
        if (due.Date < today)
        {
            return CorkboardDueState.Overdue;
        }

        // The DueSoon window covers today through two days ahead; if today is Monday, a Wednesday
        // due date is DueSoon and a Thursday due date is Later.
        return due.Date <= today.AddDays(2) ? CorkboardDueState.DueSoon : CorkboardDueState.Later;
    }

    /// <summary>Whether an open card's due date falls on or before this week's end (Saturday).</summary>
    public static bool IsDueThisWeek(CorkboardCardDto card)
    {
        if (card.DoneTime.HasValue || !card.DueDate.HasValue)
        {
            return false;
        }

        DateTime due = card.DueDate.Value;
        DateTime today = DateTime.Today;
        // DayOfWeek counts Sunday as 0 and Saturday as 6, so on a Wednesday (3) this adds 3 days.
        // On a Saturday it adds 0. Overdue dates also pass the check below.
        DateTime weekEnd = today.AddDays(6 - (int)today.DayOfWeek);
        return due.Date <= weekEnd;
    }

    public static string DueText(CorkboardCardDto card)
    {
        if (!card.DueDate.HasValue)
        {
            return string.Empty;
        }

        DateTime due = card.DueDate.Value;
        DateTime today = DateTime.Today;
        if (due.Date == today)
        {
            return "Today";
        }

        if (due.Date == today.AddDays(1))
        {
            return "Tomorrow";
        }

        // Past dates are not treated specially and are shown as plain dates. The month name comes
        // from the current culture, and the year is added only when it differs from the current
        // year.
        return due.Year != today.Year ? due.ToString("MMM d, yyyy") : due.ToString("MMM d");
    }

    public static string StageChipText(CorkboardCardDto card)
    {
        // Null is returned, not an empty string, when the card has no opportunity or no readable
        // stage name.
        if (!card.OpportunityId.HasValue || string.IsNullOrWhiteSpace(card.StageName))
        {
            return null;
        }

        // A null day count shows only the stage name, and zero or negative counts read as "today";
        // a count of 3 gives "Stage - 3 days".
        string days = card.DaysInStage switch
        {
            null => card.StageName,
            <= 0 => card.StageName + " - today",
            1 => card.StageName + " - 1 day",
            _ => $"{card.StageName} - {card.DaysInStage} days",
        };
        return days;
    }

    public static Color InkColor(CorkboardAuthorKindEnum author)
    {
        return author switch
        {
            CorkboardAuthorKindEnum.Assistant => InkBlue,
            CorkboardAuthorKindEnum.Reactor => InkPipelineGreen,
            CorkboardAuthorKindEnum.System => InkGaltaroBlue,
            _ => InkGraphite,
        };
    }

    /// <summary>Deterministic [0, 1] noise from an integer mixed with a salt.</summary>
    public static double Unit(int id, int salt)
    {
        // The unsigned arithmetic wraps on purpose. Each id and salt pair mixes into a 32-bit
        // value by multiplying, xor-shifting and multiplying again, with no hidden state, so
        // repeated calls return the same value.
        unchecked
        {
            uint x = ((uint)id * 0x9E3779B1) + ((uint)salt * 0x9E37);
            x = (x ^ (x >> 15)) * 0x85EBCA77u;
            // Keeping the low 16 bits and dividing by 65535 maps the result onto [0, 1] with both
            // ends included.
            return ((x ^ (x >> 13)) & 0xFFFF) / 65535.0;
        }
    }

    /// <summary>Resting tilt in degrees; overdue cards lean further.</summary>
    public static double Tilt(int id, bool overdue)
    {
        // Sign and size draw on different salts, so the lean direction does not depend on how
        // large the tilt is.
        double sign = Unit(id, 1) < 0.5 ? -1.0 : 1.0;
        // Open cards tilt between 0.5 and 2.5 degrees and overdue ones between 3.5 and 6.5, so the
        // two ranges never overlap.
        double magnitude = overdue ? 3.5 + (Unit(id, 2) * 3.0) : 0.5 + (Unit(id, 2) * 2.0);
        return sign * magnitude;
    }

    /// <summary>Bottom-right fold extent in device px (12-22 px at 100%).</summary>
    public static double Curl(int id)
    {
        return 12 + (Unit(id, 3) * 10);
    }

    /// <summary>Shadow (x, y) in device px for the lifted state.</summary>
    public static (double X, double Y) ShadowOffset(int id)
    {
        // X falls in [2, 5] and Y in [3, 7], each from its own salt.
        return (2 + (Unit(id, 4) * 3), 3 + (Unit(id, 5) * 4));
    }

    public static bool TryParseChecklist(string line, out bool done, out string label)
    {
        done = false;
        label = string.Empty;
        // Leading whitespace is ignored, so "  [x] Buy milk" parses as done with the label "Buy
        // milk".
        string trimmed = line.TrimStart();
        if (trimmed.Length < 3 || trimmed[0] != '[' || trimmed[2] != ']')
        {
            return false;
        }

        switch (trimmed[1])
        {
            case ' ':
            case 'X':
            case 'x':
                // The marker must be followed by a space or by the end of the line; "[x]abc" is
                // rejected.
                if (trimmed.Length > 3 && trimmed[3] != ' ')
                {
                    return false;
                }

                done = trimmed[1] != ' ';
                // Only the single space after the marker is dropped, so any further spaces stay in
                // the label. A bare "[ ]" parses with an empty label.
                label = trimmed.Length > 4 ? trimmed[4..] : string.Empty;
                return true;
            default:
                return false;
        }
    }

    /// <summary>Returns the text with the checklist line at <paramref name="lineIndex"/> flipped; returns the text unchanged for a non-checklist line.</summary>
    public static string ToggleChecklistLine(string text, int lineIndex)
    {
        // CRLF is folded to LF before splitting, so lineIndex counts lines the same way for either
        // ending.
        string[] lines = text.Replace("\r\n", "\n").Split('\n');
        if (lineIndex < 0 || lineIndex >= lines.Length || !TryParseChecklist(lines[lineIndex], out bool done, out string label))
        {
            // The original text comes back untouched, with its line endings kept, whenever nothing
            // is toggled.
            return text;
        }

        // The line is rebuilt in canonical form. Indentation is lost and an upper-case "X" becomes
        // "[ ]" when toggled off, so "  [X] a" turns into "[ ] a". The whole text is then rejoined
        // with LF endings.
        lines[lineIndex] = (done ? "[ ] " : "[x] ") + label;
        return string.Join("\n", lines);
    }

    public static SolidColorBrush Brush(Color color)
    {
        return new SolidColorBrush(color);
    }

    /// <summary>Multiplies each channel by (1 - <paramref name="amount"/>), keeping alpha.</summary>
    public static Color Darken(Color c, double amount)
    {
        double factor = 1.0 - Math.Clamp(amount, 0, 1);
        // The byte casts truncate; with amount 0.5, a red channel of 200 becomes 100 and one of
        // 201 becomes 100 as well.
        return Color.FromArgb(c.A, (byte)(c.R * factor), (byte)(c.G * factor), (byte)(c.B * factor));
    }

    public static Color Hex(string hex)
    {
        // Unparseable input falls back to opaque white rather than throwing.
        return TryHex(hex, out Color color) ? color : Color.FromArgb(255, 255, 255, 255);
    }

    public static bool TryHex(string hex, out Color color)
    {
        color = default;
        if (string.IsNullOrWhiteSpace(hex))
        {
            return false;
        }

        // Surrounding whitespace and any leading '#' characters are stripped. Only six hex digits
        // are accepted, so three-digit and eight-digit (alpha) forms fail.
        string value = hex.Trim().TrimStart('#');
        if (value.Length != 6)
        {
            return false;
        }

        if (!uint.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint packed))
        {
            return false;
        }

        // Each byte cast keeps the low eight bits of the shifted value, so "#AABBCC" yields R
        // 0xAA, G 0xBB and B 0xCC, with alpha forced to 255.
        color = Color.FromArgb(255, (byte)(packed >> 16), (byte)(packed >> 8), (byte)packed);
        return true;
    }
}
