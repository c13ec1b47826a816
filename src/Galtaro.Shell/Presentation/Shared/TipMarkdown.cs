/*
 * Turns a short plain-text body into the inlines of a TextBlock. Fill splits the body into trimmed
 * lines and uses two flags, first and anyContent, to choose the separator before each line. It
 * then adds a bullet prefix where one applies and passes the rest of the line to AddInlines.
 * AddInlines cuts that text around regex matches into plain, bold, italic or link runs.
 */
using System;
using System.Text.RegularExpressions;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Renders the small markdown subset used by help-content bodies into a TextBlock:
/// "- " bullet lines plus inline **bold**, *italic* and [link](https://...).
/// </summary>
public static partial class TipMarkdown
{
    /// <summary>
    /// A link URL ends at whitespace or ")", so "[a](x y)" does not match as a link.
    /// </summary>
    [GeneratedRegex(@"\*\*(?<b>.+?)\*\*|\*(?<i>[^*]+?)\*|\[(?<t>[^\]]+)\]\((?<u>[^)\s]+)\)")]
    private static partial Regex InlinePattern();

    public static void Fill(TextBlock target, string? markdown)
    {
        target.Inlines.Clear();
        if (string.IsNullOrWhiteSpace(markdown))
            return;

        var first = true;
        var anyContent = false;
        foreach (var rawLine in markdown.Replace("\r\n", "\n").Split('\n'))
        {
            var line = rawLine.Trim();
            if (line.Length == 0)
            {
                first = true; // paragraph break; the next content line is set off by an empty line
                continue;
            }

            var bullet = line.StartsWith("- ") || line.StartsWith("* ");
            // Blank lines and the first content line emit no separator. For example, "a\nb" gives
            // a, space, b; "a\n\nb" gives two LineBreaks; "a\n- b" gives one LineBreak, then the
            // bullet.
            if (anyContent && (first || bullet))
            {
                target.Inlines.Add(new LineBreak());          // ends the previous visual line
                if (first && !bullet)
                    target.Inlines.Add(new LineBreak());
            }
            else if (anyContent)
                target.Inlines.Add(new Run { Text = " " });   // soft break: keep words separated

            if (bullet)
            {
                target.Inlines.Add(new Run { Text = "•  " });
                line = line[2..];
            }
            AddInlines(target.Inlines, line);
            anyContent = true;
            first = false;
        }
    }

    private static void AddInlines(InlineCollection inlines, string text)
    {
        var last = 0;
        // The variable last marks the end of the previous match, so any text between matches is
        // kept as a plain Run.
        foreach (Match m in InlinePattern().Matches(text))
        {
            if (m.Index > last)
                inlines.Add(new Run { Text = text[last..m.Index] });

            if (m.Groups["b"].Success)
                inlines.Add(new Bold { Inlines = { new Run { Text = m.Groups["b"].Value } } });
            else if (m.Groups["i"].Success)
                inlines.Add(new Italic { Inlines = { new Run { Text = m.Groups["i"].Value } } });
            else if (Uri.TryCreate(m.Groups["u"].Value, UriKind.Absolute, out var uri)
                     && (uri.Scheme == Uri.UriSchemeHttps || uri.Scheme == Uri.UriSchemeHttp))
                inlines.Add(new Hyperlink { NavigateUri = uri, Inlines = { new Run { Text = m.Groups["t"].Value } } });
            else
                inlines.Add(new Run { Text = m.Groups["t"].Value });

            last = m.Index + m.Length;
        }
        if (last < text.Length)
            inlines.Add(new Run { Text = text[last..] });
    }
}
