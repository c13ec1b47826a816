using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.UI.Text;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

/// <summary>
/// Shared paragraph-format constants for rich-text email bodies. The list
/// layout and the image round-trip token are defined here once.
/// </summary>
internal static class RichEditFormats
{
    /// <summary>
    /// Text column for a list paragraph; the bullet/number is offset by
    /// -<see cref="IndentStep"/> (a hanging indent) so it sits visually
    /// to the left of the text.
    /// </summary>
    public const float ListIndent = 18f;

    /// <summary>Hanging-indent step and tab for list markers.</summary>
    public const float IndentStep = 18f;

    /// <summary>
    /// Formats a list paragraph with a hanging marker left of the text.
    /// Arabic numbering uses a period style starting at 1; other list
    /// types use a plain marker style.
    /// </summary>
    public static void ApplyList(ITextParagraphFormat pf, MarkerType type)
    {
        pf.ListType = type;
        if (type == MarkerType.Arabic)
        {
            pf.ListStyle = MarkerStyle.Period;
            pf.ListStart = 1;
        }
        else
        {
            pf.ListStyle = MarkerStyle.Plain;
        }

        // All lists are written at one fixed level; nesting depth isn't tracked here.
        pf.ListLevelIndex = 1;
        pf.ListAlignment = MarkerAlignment.Left;
        pf.ListTab = IndentStep;
        // First-line offset -18 and left 18 put the marker at 0 and the text at 18, which matches
        // ListTab so the text after the marker lines up.
        pf.SetIndents(-IndentStep, ListIndent, 0f);
    }

    /// <summary>
    /// Formats a plain paragraph, explicitly clearing list state so
    /// stepping out of a list doesn't leave the list formatting behind.
    /// </summary>
    public static void ApplyPlainParagraph(ITextParagraphFormat pf, float leftIndent)
    {
        pf.ListType = MarkerType.None;
        // A negative leftIndent is clamped to 0, so a plain paragraph never starts left of the
        // margin; the first-line offset is reset to 0 to undo a list's hanging indent.
        pf.SetIndents(0f, Math.Max(0f, leftIndent), 0f);
    }

    public static bool IsBullet(MarkerType t) =>
        t is MarkerType.Bullet or MarkerType.UnicodeSequence;

    /// <summary>
    /// Undefined counts as not a list, the same as None.
    /// </summary>
    public static bool IsList(MarkerType t) =>
        t != MarkerType.Undefined && t != MarkerType.None;

    /// <summary>
    /// Only non-negative decimal ids match, and group 1 holds the id; this pattern must stay in
    /// step with ImageToken.
    /// </summary>
    public static readonly Regex ImageTokenRx = new(@"⟦img:(\d+)⟧");

    /// <summary>
    /// Invariant culture keeps the digits ASCII so ImageTokenRx can parse the id back, e.g. 42
    /// gives ⟦img:42⟧.
    /// </summary>
    public static string ImageToken(int imageId) =>
        "⟦img:" + imageId.ToString(CultureInfo.InvariantCulture) + "⟧";
}
