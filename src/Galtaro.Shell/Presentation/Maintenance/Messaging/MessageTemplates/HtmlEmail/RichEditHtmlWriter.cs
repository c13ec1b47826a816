/*
 * Converts a rich-edit document into an HTML fragment. Write finds each paragraph by expanding a
 * one-character range, opens or closes a ul/ol wrapper whenever the list type changes, and emits a
 * p or li element with alignment and indent styles. WriteRuns splits each paragraph into
 * character-format runs, WriteRun turns image tokens inside a run into img tags, and Styled wraps
 * the remaining text in span, u, em, strong and a tags. Image dimensions come from the dictionary
 * passed to the constructor, keyed by image code.
 */
using Microsoft.UI.Text;
using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Windows.UI;

using DtoEditorHtml = Galtaro.Data.Dto.MessageTemplates.EmailHtml;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

/// <summary>
/// Walks the editor document paragraph by paragraph and writes it as HTML: character
/// formatting to inline tags, paragraph essentials to lists and styles, images to &lt;img&gt; tags.
/// </summary>
internal sealed class RichEditHtmlWriter
{
    #region Fields

    private readonly RichEditTextDocument _doc;
    private readonly float _defaultSize;
    /// <summary>
    /// Keyed by the numeric code parsed from an image token; a code with no entry gets an img
    /// without width or height.
    /// </summary>
    private readonly IReadOnlyDictionary<int, (int W, int H)> _imageSizes;

    #endregion Fields

    #region Constructor

    public RichEditHtmlWriter(RichEditTextDocument doc, float defaultSize, IReadOnlyDictionary<int, (int W, int H)> imageSizes)
    {
        _doc = doc;
        _defaultSize = defaultSize;
        _imageSizes = imageSizes;
    }

    #endregion Constructor

    #region Methods

    public string Write()
    {
        _doc.GetText(TextGetOptions.None, out var raw);
        // The length of the plain text bounds the paragraph loop and every clamped end position.
        var total = raw.Length;

        var html = new StringBuilder();
        string listTag = null;        // open <ul>/<ol> or null
        var work = _doc.GetRange(0, 0);
        var pStart = 0;
        // Caps the loop at 10,000 paragraphs so a range that never advances cannot hang it.
        var guard = 0;

        while (pStart < total && guard++ < 10_000)
        {
            // Expanding a one-character range to Paragraph yields the whole paragraph holding
            // pStart; the check below forces at least one character of progress.
            work.SetRange(pStart, Math.Min(pStart + 1, total));
            work.Expand(TextRangeUnit.Paragraph);
            var pEnd = Math.Min(work.EndPosition, total);
            if (pEnd <= pStart)
                pEnd = Math.Min(pStart + 1, total);

            var pf = work.ParagraphFormat;
            var paraList = RichEditFormats.IsList(pf.ListType) ? (RichEditFormats.IsBullet(pf.ListType) ? "ul" : "ol") : null;

            // grow/close the list wrapper to match this paragraph
            if (listTag != paraList)
            {
                if (listTag != null) html.Append("</").Append(listTag).Append(">\n");
                if (paraList != null) html.Append('<').Append(paraList).Append(">\n");
                listTag = paraList;
            }

            // paragraph-level styling
            var styles = new System.Collections.Generic.List<string>();
            if (pf.Alignment == ParagraphAlignment.Center) styles.Add("text-align:center");
            else if (pf.Alignment == ParagraphAlignment.Right) styles.Add("text-align:right");
            // List items lose 18pt of indent, so a LeftIndent of 36 gives margin-left:36pt minus
            // 18, that is 18pt, while an item at 18 gives no margin; anything at or below 0.5 is
            // ignored.
            var leftIndent = paraList == null ? pf.LeftIndent : pf.LeftIndent - 18f;
            if (leftIndent > 0.5f) styles.Add("margin-left:" + Pt(leftIndent));

            var tag = paraList == null ? "p" : "li";
            html.Append('<').Append(tag);
            if (styles.Count > 0) html.Append(" style=\"").Append(string.Join(';', styles)).Append('"');
            html.Append('>');

            var inner = WriteRuns(pStart, pEnd);
            // An empty paragraph writes <br> so it still occupies a line.
            html.Append(inner.Length == 0 ? "<br>" : inner);
            html.Append("</").Append(tag).Append(">\n");

            pStart = pEnd;
        }

        // Closes a list still open after the last paragraph; TrimEnd then drops the final newline.
        if (listTag != null) html.Append("</").Append(listTag).Append(">\n");
        return html.ToString().TrimEnd('\n');
    }

    // walks a paragraph's character runs, turning inline images and run styling into HTML
    private string WriteRuns(int pStart, int pEnd)
    {
        var sb = new StringBuilder();
        var work = _doc.GetRange(pStart, pStart);
        var pos = pStart;
        var g = 0;

        while (pos < pEnd && g++ < 10_000)
        {
            var rEnd = pos;

            // Same expansion trick per character format; the result may reach past the paragraph,
            // so it is clamped to pEnd.
            work.SetRange(rEnd, rEnd + 1);
            work.Expand(TextRangeUnit.CharacterFormat);
            rEnd = Math.Min(work.EndPosition, pEnd);
            if (rEnd <= pos) rEnd = pos + 1;
            work.SetRange(pos, rEnd);

            // UseObjectText lets embedded objects appear as text that the image token pattern can
            // match; breaks are removed because the p and li tags already carry them.
            work.GetText(TextGetOptions.UseObjectText, out var text);
            text = text.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("\u000B", string.Empty);
            if (text.Length > 0)
                sb.Append(WriteRun(text, work.CharacterFormat, SafeLink(work)));

            pos = rEnd;
        }

        return sb.ToString();
    }

    // the Link property throws on runs without a hyperlink entity
    private static string SafeLink(ITextRange range)
    {
        try
        {
            // Surrounding quotes are stripped, and a blank result counts as no link.
            var link = range.Link?.Trim().Trim('"');
            return string.IsNullOrWhiteSpace(link) ? null : link;
        }
        catch
        {
            return null;
        }
    }

    private string WriteRun(string text, ITextCharacterFormat cf, string link)
    {
        var sb = new StringBuilder();
        var lastEnd = 0;

        foreach (Match m in RichEditFormats.ImageTokenRx.Matches(text))
        {
            sb.Append(Styled(text[lastEnd..m.Index], cf, link));

            // Group 1 holds the image code, parsed invariantly; it picks both the src and the size
            // entry.
            var code = int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture);
            sb.Append("<img src=\"").Append(DtoEditorHtml.ImageSrc(code)).Append('"');
            // the editor's displayed size is authoritative
            if (_imageSizes.TryGetValue(code, out var size))
                sb.Append(" width=\"").Append(size.W).Append("\" height=\"").Append(size.H).Append('"');
            sb.Append(" alt=\"\">");

            // Advancing past the token means text between tokens is styled on its own; the text
            // after the last token is written below.
            lastEnd = m.Index + m.Length;
        }

        sb.Append(Styled(text[lastEnd..], cf, link));
        return sb.ToString();
    }

    // wraps text in the inline formatting tags its character format calls for
    private string Styled(string text, ITextCharacterFormat cf, string link)
    {
        if (text.Length == 0) return string.Empty;
        var enc = WebUtility.HtmlEncode(text);

        var style = new System.Collections.Generic.List<string>();
        // Size is written only when it differs from the default by more than 0.25pt: with default
        // 11, a size of 11.2 writes nothing and 12 writes font-size:12pt.
        if (cf.Size > 0f && Math.Abs(cf.Size - _defaultSize) > 0.25f)
            style.Add("font-size:" + Pt(cf.Size));
        var color = ColorCss(cf.ForegroundColor);
        if (color != null) style.Add("color:" + color);
        // Nesting runs from span innermost through u, em and strong to a outermost, so bold linked
        // text becomes <a><strong>text</strong></a>.
        if (style.Count > 0) enc = $"<span style=\"{string.Join(';', style)}\">{enc}</span>";

        if (cf.Underline is not (UnderlineType.None or UnderlineType.Undefined) && link == null)
            enc = "<u>" + enc + "</u>";   // links get their underline from the anchor itself
        if (cf.Italic == FormatEffect.On) enc = "<em>" + enc + "</em>";
        if (cf.Bold == FormatEffect.On) enc = "<strong>" + enc + "</strong>";
        if (link != null) enc = $"<a href=\"{WebUtility.HtmlEncode(link)}\">{enc}</a>";

        return enc;
    }

    internal static string ColorCss(Color c)
    {
        // transparent colors write nothing
        return c.A != 0 ? $"#{c.R:X2}{c.G:X2}{c.B:X2}" : null;
    }

    /// <summary>
    /// The format keeps at most one decimal and drops a trailing zero: 12 gives "12pt", 12.5 gives
    /// "12.5pt".
    /// </summary>
    private static string Pt(float points) => points.ToString("0.#", CultureInfo.InvariantCulture) + "pt";

    #endregion Methods
}
